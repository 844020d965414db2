namespace ConstellationWP71.ProxyService
{
    [System.Runtime.Serialization.DataContractAttribute(Name = "BaseParameter", Namespace = "http://gallaro.org/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ParaDetailsOfMonth))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class BaseParameter : object, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "ParaDetailsOfMonth", Namespace = "http://gallaro.org/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ParaDetailsOfMonth : ConstellationWP71.ProxyService.BaseParameter
    {
        private string ConstellationField;

        private string MonthField;

        private string YearField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string Constellation
        {
            get
            {
                return this.ConstellationField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ConstellationField, value) != true))
                {
                    this.ConstellationField = value;
                    this.RaisePropertyChanged("Constellation");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string Month
        {
            get
            {
                return this.MonthField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MonthField, value) != true))
                {
                    this.MonthField = value;
                    this.RaisePropertyChanged("Month");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string Year
        {
            get
            {
                return this.YearField;
            }
            set
            {
                if ((object.ReferenceEquals(this.YearField, value) != true))
                {
                    this.YearField = value;
                    this.RaisePropertyChanged("Year");
                }
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DetailsOfMonthModel", Namespace = "http://gallaro.org/")]
    public class DetailsOfMonthModel : object, System.ComponentModel.INotifyPropertyChanged
    {
        private System.Guid IDField;

        private string ConstellationIDField;

        private string DescriptionField;

        private string yearIDField;

        private string MonthIDField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public System.Guid ID
        {
            get
            {
                return this.IDField;
            }
            set
            {
                if ((this.IDField.Equals(value) != true))
                {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 1)]
        public string ConstellationID
        {
            get
            {
                return this.ConstellationIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ConstellationIDField, value) != true))
                {
                    this.ConstellationIDField = value;
                    this.RaisePropertyChanged("ConstellationID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 2)]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true))
                {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 3)]
        public string yearID
        {
            get
            {
                return this.yearIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.yearIDField, value) != true))
                {
                    this.yearIDField = value;
                    this.RaisePropertyChanged("yearID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 4)]
        public string MonthID
        {
            get
            {
                return this.MonthIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MonthIDField, value) != true))
                {
                    this.MonthIDField = value;
                    this.RaisePropertyChanged("MonthID");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
