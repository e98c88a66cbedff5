// Stand-in for the VS-extension framework (area: wizard engine): the field controls of a wizard
// page (plain WinForms controls with their models), their definition and their validation.
using System;
using System.Windows.Forms;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine.Validation;
using Telerik.WizardFramework;

namespace Telerik.VSX.WizardEngine.Configuration
{
    /// <summary>A field as a scenario definition declares it.</summary>
    public class FieldInfo
    {
    }
}

namespace Telerik.VSX.WizardEngine.Validation
{
    public class ValidationResult
    {
        public static readonly ValidationResult Valid = new ValidationResult(true, null);

        public ValidationResult(bool isValid, string message)
        {
            this.IsValid = isValid;
            this.Message = message;
        }

        public bool IsValid { get; private set; }

        public string Message { get; private set; }
    }
}

namespace Telerik.VSX.WizardEngine.Controls
{
    public abstract class FieldControlBase : UserControl
    {
        protected FieldControlBase(FieldInfo fieldInfo)
        {
            this.FieldInfo = fieldInfo;
        }

        public event EventHandler SyncNeeded;

        public FieldInfo FieldInfo { get; private set; }

        public WizardContext WizardContext { get; private set; }

        protected IPropertyDataDictionary PropertyValues { get; private set; }

        public virtual void Init(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            this.PropertyValues = allPropertyValues;
            this.WizardContext = context;
        }

        public virtual void ReInit(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            this.PropertyValues = allPropertyValues;
            this.WizardContext = context;
        }

        public virtual void PostAddToControls()
        {
        }

        public virtual object GetPropertyValue(string propertyName)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }

        public virtual ValidationResult Validate()
        {
            return ValidationResult.Valid;
        }

        protected void RaiseSyncNeeded()
        {
            var handler = this.SyncNeeded;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}

namespace Telerik.VSX.Controls.UI
{
    /// <summary>A field control showing and editing one model.</summary>
    public abstract class FieldControl<TModel> : Telerik.VSX.WizardEngine.Controls.FieldControlBase where TModel : new()
    {
        protected FieldControl(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
            this.Model = new TModel();
        }

        public TModel Model { get; private set; }
    }
}

namespace Telerik.VSX.Controls.Models
{
    public class DistributionChooserModel
    {
        public Version TargetFramework { get; set; }
    }

    public class EnableAnalyticsCheckBoxModel
    {
        public bool Checked { get; set; }
    }
}
