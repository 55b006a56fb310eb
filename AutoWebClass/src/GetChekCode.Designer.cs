namespace AutoWebClass
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="GetChekCode")]
    [DataContract(IsReference=true)]
    public class GetChekCode : EntityObject
    {
        /// <summary>
        /// Create a new GetChekCode object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static GetChekCode CreateGetChekCode(global::System.Int32 id)
        {
            GetChekCode getChekCode = new GetChekCode();
            getChekCode.Id = id;
            return getChekCode;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                if (this._Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    this._Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.Int32 _Id;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String CheckCode
        {
            get
            {
                return this._CheckCode;
            }
            set
            {
                this.ReportPropertyChanging("CheckCode");
                this._CheckCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CheckCode");
            }
        }
        private global::System.String _CheckCode;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> AddTime
        {
            get
            {
                return this._AddTime;
            }
            set
            {
                this.ReportPropertyChanging("AddTime");
                this._AddTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AddTime");
            }
        }
        private Nullable<global::System.DateTime> _AddTime;
    }
}
