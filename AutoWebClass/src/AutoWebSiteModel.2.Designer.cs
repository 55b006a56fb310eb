namespace AutoWebClass
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Relation_Information_ExtendTextValue")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Relation_Information_ExtendTextValue : EntityObject
    {
        public static Relation_Information_ExtendTextValue CreateRelation_Information_ExtendTextValue(global::System.Int32 id)
        {
            Relation_Information_ExtendTextValue relation_Information_ExtendTextValue = new Relation_Information_ExtendTextValue();
            relation_Information_ExtendTextValue.Id = id;
            return relation_Information_ExtendTextValue;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> InformationId
        {
            get
            {
                return _InformationId;
            }
            set
            {
                OnInformationIdChanging(value);
                ReportPropertyChanging("InformationId");
                _InformationId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InformationId");
                OnInformationIdChanged();
            }
        }
        private Nullable<global::System.Int32> _InformationId;
        partial void OnInformationIdChanging(Nullable<global::System.Int32> value);
        partial void OnInformationIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> ExtendTextValueId
        {
            get
            {
                return _ExtendTextValueId;
            }
            set
            {
                OnExtendTextValueIdChanging(value);
                ReportPropertyChanging("ExtendTextValueId");
                _ExtendTextValueId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendTextValueId");
                OnExtendTextValueIdChanged();
            }
        }
        private Nullable<global::System.Int32> _ExtendTextValueId;
        partial void OnExtendTextValueIdChanging(Nullable<global::System.Int32> value);
        partial void OnExtendTextValueIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendTextValueId_ExtendTextValue", "ExtendTextValue")]
        public ExtendTextValue ExtendTextValue
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendTextValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTextValueId_ExtendTextValue", "ExtendTextValue").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendTextValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTextValueId_ExtendTextValue", "ExtendTextValue").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ExtendTextValue> ExtendTextValueReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendTextValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTextValueId_ExtendTextValue", "ExtendTextValue");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendTextValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTextValueId_ExtendTextValue", "ExtendTextValue", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendTextValueId_Information", "Information")]
        public Information Information
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendTextValueId_Information", "Information").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendTextValueId_Information", "Information").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Information> InformationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendTextValueId_Information", "Information");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendTextValueId_Information", "Information", value);
                }
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Relation_Information_ExtendTreeValue")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Relation_Information_ExtendTreeValue : EntityObject
    {
        public static Relation_Information_ExtendTreeValue CreateRelation_Information_ExtendTreeValue(global::System.Int32 id)
        {
            Relation_Information_ExtendTreeValue relation_Information_ExtendTreeValue = new Relation_Information_ExtendTreeValue();
            relation_Information_ExtendTreeValue.Id = id;
            return relation_Information_ExtendTreeValue;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> InformationId
        {
            get
            {
                return _InformationId;
            }
            set
            {
                OnInformationIdChanging(value);
                ReportPropertyChanging("InformationId");
                _InformationId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InformationId");
                OnInformationIdChanged();
            }
        }
        private Nullable<global::System.Int32> _InformationId;
        partial void OnInformationIdChanging(Nullable<global::System.Int32> value);
        partial void OnInformationIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> ExtendTreeValueId
        {
            get
            {
                return _ExtendTreeValueId;
            }
            set
            {
                OnExtendTreeValueIdChanging(value);
                ReportPropertyChanging("ExtendTreeValueId");
                _ExtendTreeValueId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendTreeValueId");
                OnExtendTreeValueIdChanged();
            }
        }
        private Nullable<global::System.Int32> _ExtendTreeValueId;
        partial void OnExtendTreeValueIdChanging(Nullable<global::System.Int32> value);
        partial void OnExtendTreeValueIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendTreeValue_ExtendTreeValue", "ExtendTreeValue")]
        public ExtendTreeValue ExtendTreeValue
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendTreeValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTreeValue_ExtendTreeValue", "ExtendTreeValue").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendTreeValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTreeValue_ExtendTreeValue", "ExtendTreeValue").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ExtendTreeValue> ExtendTreeValueReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendTreeValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTreeValue_ExtendTreeValue", "ExtendTreeValue");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendTreeValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTreeValue_ExtendTreeValue", "ExtendTreeValue", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendTreeValue_Information", "Information")]
        public Information Information
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendTreeValue_Information", "Information").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendTreeValue_Information", "Information").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Information> InformationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendTreeValue_Information", "Information");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendTreeValue_Information", "Information", value);
                }
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Relation_Role_Administrator")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Relation_Role_Administrator : EntityObject
    {
        public static Relation_Role_Administrator CreateRelation_Role_Administrator(global::System.Int32 id)
        {
            Relation_Role_Administrator relation_Role_Administrator = new Relation_Role_Administrator();
            relation_Role_Administrator.Id = id;
            return relation_Role_Administrator;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> RoleId
        {
            get
            {
                return _RoleId;
            }
            set
            {
                OnRoleIdChanging(value);
                ReportPropertyChanging("RoleId");
                _RoleId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RoleId");
                OnRoleIdChanged();
            }
        }
        private Nullable<global::System.Int32> _RoleId;
        partial void OnRoleIdChanging(Nullable<global::System.Int32> value);
        partial void OnRoleIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> AdministratorId
        {
            get
            {
                return _AdministratorId;
            }
            set
            {
                OnAdministratorIdChanging(value);
                ReportPropertyChanging("AdministratorId");
                _AdministratorId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AdministratorId");
                OnAdministratorIdChanged();
            }
        }
        private Nullable<global::System.Int32> _AdministratorId;
        partial void OnAdministratorIdChanging(Nullable<global::System.Int32> value);
        partial void OnAdministratorIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Role_Administrator_Administrator", "Administrator")]
        public Administrator Administrator
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Administrator>("AutoWebSiteModel.FK_Relation_Role_Administrator_Administrator", "Administrator").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Administrator>("AutoWebSiteModel.FK_Relation_Role_Administrator_Administrator", "Administrator").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Administrator> AdministratorReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Administrator>("AutoWebSiteModel.FK_Relation_Role_Administrator_Administrator", "Administrator");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Administrator>("AutoWebSiteModel.FK_Relation_Role_Administrator_Administrator", "Administrator", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Role_Administrator_Role", "Role")]
        public Role Role
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("AutoWebSiteModel.FK_Relation_Role_Administrator_Role", "Role").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("AutoWebSiteModel.FK_Relation_Role_Administrator_Role", "Role").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Role> RoleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("AutoWebSiteModel.FK_Relation_Role_Administrator_Role", "Role");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Role>("AutoWebSiteModel.FK_Relation_Role_Administrator_Role", "Role", value);
                }
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Relation_Role_Users")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Relation_Role_Users : EntityObject
    {
        public static Relation_Role_Users CreateRelation_Role_Users(global::System.Int32 id)
        {
            Relation_Role_Users relation_Role_Users = new Relation_Role_Users();
            relation_Role_Users.Id = id;
            return relation_Role_Users;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> RoleId
        {
            get
            {
                return _RoleId;
            }
            set
            {
                OnRoleIdChanging(value);
                ReportPropertyChanging("RoleId");
                _RoleId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RoleId");
                OnRoleIdChanged();
            }
        }
        private Nullable<global::System.Int32> _RoleId;
        partial void OnRoleIdChanging(Nullable<global::System.Int32> value);
        partial void OnRoleIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                OnUserIdChanging(value);
                ReportPropertyChanging("UserId");
                _UserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
                OnUserIdChanged();
            }
        }
        private Nullable<global::System.Int32> _UserId;
        partial void OnUserIdChanging(Nullable<global::System.Int32> value);
        partial void OnUserIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Role_Users_Role", "Role")]
        public Role Role
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("AutoWebSiteModel.FK_Relation_Role_Users_Role", "Role").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("AutoWebSiteModel.FK_Relation_Role_Users_Role", "Role").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Role> RoleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("AutoWebSiteModel.FK_Relation_Role_Users_Role", "Role");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Role>("AutoWebSiteModel.FK_Relation_Role_Users_Role", "Role", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Role_Users_Users", "Users")]
        public Users Users
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("AutoWebSiteModel.FK_Relation_Role_Users_Users", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("AutoWebSiteModel.FK_Relation_Role_Users_Users", "Users").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Users> UsersReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("AutoWebSiteModel.FK_Relation_Role_Users_Users", "Users");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("AutoWebSiteModel.FK_Relation_Role_Users_Users", "Users", value);
                }
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Role")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Role : EntityObject
    {
        public static Role CreateRole(global::System.Int32 id)
        {
            Role role = new Role();
            role.Id = id;
            return role;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                OnTitleChanging(value);
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
                OnTitleChanged();
            }
        }
        private global::System.String _Title;
        partial void OnTitleChanging(global::System.String value);
        partial void OnTitleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Role_Administrator_Role", "Relation_Role_Administrator")]
        public EntityCollection<Relation_Role_Administrator> Relation_Role_Administrator
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Role_Administrator>("AutoWebSiteModel.FK_Relation_Role_Administrator_Role", "Relation_Role_Administrator");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Role_Administrator>("AutoWebSiteModel.FK_Relation_Role_Administrator_Role", "Relation_Role_Administrator", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Role_Users_Role", "Relation_Role_Users")]
        public EntityCollection<Relation_Role_Users> Relation_Role_Users
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Role_Users>("AutoWebSiteModel.FK_Relation_Role_Users_Role", "Relation_Role_Users");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Role_Users>("AutoWebSiteModel.FK_Relation_Role_Users_Role", "Relation_Role_Users", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_RoleRule_Role", "RoleRule")]
        [XmlIgnoreAttribute()]
        public EntityCollection<RoleRule> RoleRule
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RoleRule>("AutoWebSiteModel.FK_RoleRule_Role", "RoleRule");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RoleRule>("AutoWebSiteModel.FK_RoleRule_Role", "RoleRule", value);
                }
            }
        }
    }
}
