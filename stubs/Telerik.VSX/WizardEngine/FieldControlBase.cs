// Stand-in for the VS-extension framework (area: wizard engine): the field controls of a wizard
// page (plain WinForms controls with their models), their definition and their validation.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine.Validation;
using Telerik.WizardFramework;

namespace Telerik.VSX.WizardEngine.Configuration
{
    /// <summary>
    /// A field as a scenario definition declares it: the key of the value it shows and sets
    /// (Name), its control's type (Type), its caption (Label) and the other arguments it reads.
    /// </summary>
    public class FieldInfo
    {
        public FieldInfo(IDictionary<string, string> arguments)
        {
            this.Arguments = arguments;
        }

        public IDictionary<string, string> Arguments { get; private set; }

        public string Name
        {
            get { return this.GetArgument("Name", null); }
        }

        public string TypeName
        {
            get { return this.GetArgument("Type", null); }
        }

        public string Label
        {
            get { return this.GetArgument("Label", this.Name); }
        }

        public string GetArgument(string name, string defaultValue)
        {
            string value;
            return this.Arguments.TryGetValue(name, out value) ? value : defaultValue;
        }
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

        /// <summary>The value the field gives under that key (its own key is FieldInfo.Name).</summary>
        public virtual object GetPropertyValue(string propertyName)
        {
            throw new ArgumentException("The field " + this.FieldInfo.Name + " gives no value " + propertyName + ".");
        }

        /// <summary>The keys of the values the field gives to the wizard: its Name and those its Gives argument lists.</summary>
        public IEnumerable<string> GetPropertyNames()
        {
            yield return this.FieldInfo.Name;
            foreach (var name in this.FieldInfo.GetArgument("Gives", string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                yield return name;
            }
        }

        /// <summary>The wizard's value of that key, or null.</summary>
        protected object GetValue(string key)
        {
            PropertyData data;
            return key != null && this.PropertyValues != null && this.PropertyValues.TryGetValue(key, out data) ? data.Value : null;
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
