#pragma warning disable 1591

using System;

namespace AutoWebClass
{
    #region 实体
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Relation_Channel_ExtendAttachment")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class Relation_Channel_ExtendAttachment : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new Relation_Channel_ExtendAttachment object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static Relation_Channel_ExtendAttachment CreateRelation_Channel_ExtendAttachment(global::System.Int32 id)
        {
            Relation_Channel_ExtendAttachment relation_Channel_ExtendAttachment = new Relation_Channel_ExtendAttachment();
            relation_Channel_ExtendAttachment.Id = id;
            return relation_Channel_ExtendAttachment;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ChannelId
        {
            get
            {
                return _ChannelId;
            }
            set
            {
                OnChannelIdChanging(value);
                ReportPropertyChanging("ChannelId");
                _ChannelId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ChannelId");
                OnChannelIdChanged();
            }
        }
        private Nullable<global::System.Int32> _ChannelId;
        partial void OnChannelIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnChannelIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ExtendAttachmentId
        {
            get
            {
                return _ExtendAttachmentId;
            }
            set
            {
                OnExtendAttachmentIdChanging(value);
                ReportPropertyChanging("ExtendAttachmentId");
                _ExtendAttachmentId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendAttachmentId");
                OnExtendAttachmentIdChanged();
            }
        }
        private Nullable<global::System.Int32> _ExtendAttachmentId;
        partial void OnExtendAttachmentIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendAttachmentIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendAttachment_Channel", "Channel")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::AutoWebClass.Channel Channel
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendAttachment_Channel", "Channel").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendAttachment_Channel", "Channel").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::AutoWebClass.Channel> ChannelReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendAttachment_Channel", "Channel");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::AutoWebClass.Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendAttachment_Channel", "Channel", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendAttachment_ExtendAttachment", "ExtendAttachment")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::AutoWebClass.ExtendAttachment ExtendAttachment
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendAttachment>("AutoWebSiteModel.FK_Relation_Channel_ExtendAttachment_ExtendAttachment", "ExtendAttachment").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendAttachment>("AutoWebSiteModel.FK_Relation_Channel_ExtendAttachment_ExtendAttachment", "ExtendAttachment").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::AutoWebClass.ExtendAttachment> ExtendAttachmentReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendAttachment>("AutoWebSiteModel.FK_Relation_Channel_ExtendAttachment_ExtendAttachment", "ExtendAttachment");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::AutoWebClass.ExtendAttachment>("AutoWebSiteModel.FK_Relation_Channel_ExtendAttachment_ExtendAttachment", "ExtendAttachment", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Relation_Channel_ExtendCheck")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class Relation_Channel_ExtendCheck : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new Relation_Channel_ExtendCheck object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static Relation_Channel_ExtendCheck CreateRelation_Channel_ExtendCheck(global::System.Int32 id)
        {
            Relation_Channel_ExtendCheck relation_Channel_ExtendCheck = new Relation_Channel_ExtendCheck();
            relation_Channel_ExtendCheck.Id = id;
            return relation_Channel_ExtendCheck;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ChannelId
        {
            get
            {
                return _ChannelId;
            }
            set
            {
                OnChannelIdChanging(value);
                ReportPropertyChanging("ChannelId");
                _ChannelId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ChannelId");
                OnChannelIdChanged();
            }
        }
        private Nullable<global::System.Int32> _ChannelId;
        partial void OnChannelIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnChannelIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ExtendCheckId
        {
            get
            {
                return _ExtendCheckId;
            }
            set
            {
                OnExtendCheckIdChanging(value);
                ReportPropertyChanging("ExtendCheckId");
                _ExtendCheckId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendCheckId");
                OnExtendCheckIdChanged();
            }
        }
        private Nullable<global::System.Int32> _ExtendCheckId;
        partial void OnExtendCheckIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendCheckIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendCheck_Channel", "Channel")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::AutoWebClass.Channel Channel
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendCheck_Channel", "Channel").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendCheck_Channel", "Channel").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::AutoWebClass.Channel> ChannelReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendCheck_Channel", "Channel");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::AutoWebClass.Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendCheck_Channel", "Channel", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendCheck_ExtendCheck", "ExtendCheck")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::AutoWebClass.ExtendCheck ExtendCheck
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendCheck>("AutoWebSiteModel.FK_Relation_Channel_ExtendCheck_ExtendCheck", "ExtendCheck").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendCheck>("AutoWebSiteModel.FK_Relation_Channel_ExtendCheck_ExtendCheck", "ExtendCheck").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::AutoWebClass.ExtendCheck> ExtendCheckReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendCheck>("AutoWebSiteModel.FK_Relation_Channel_ExtendCheck_ExtendCheck", "ExtendCheck");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::AutoWebClass.ExtendCheck>("AutoWebSiteModel.FK_Relation_Channel_ExtendCheck_ExtendCheck", "ExtendCheck", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Relation_Channel_ExtendDate")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class Relation_Channel_ExtendDate : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new Relation_Channel_ExtendDate object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static Relation_Channel_ExtendDate CreateRelation_Channel_ExtendDate(global::System.Int32 id)
        {
            Relation_Channel_ExtendDate relation_Channel_ExtendDate = new Relation_Channel_ExtendDate();
            relation_Channel_ExtendDate.Id = id;
            return relation_Channel_ExtendDate;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ChannelId
        {
            get
            {
                return _ChannelId;
            }
            set
            {
                OnChannelIdChanging(value);
                ReportPropertyChanging("ChannelId");
                _ChannelId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ChannelId");
                OnChannelIdChanged();
            }
        }
        private Nullable<global::System.Int32> _ChannelId;
        partial void OnChannelIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnChannelIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ExtendDateId
        {
            get
            {
                return _ExtendDateId;
            }
            set
            {
                OnExtendDateIdChanging(value);
                ReportPropertyChanging("ExtendDateId");
                _ExtendDateId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendDateId");
                OnExtendDateIdChanged();
            }
        }
        private Nullable<global::System.Int32> _ExtendDateId;
        partial void OnExtendDateIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendDateIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendDate_Channel", "Channel")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::AutoWebClass.Channel Channel
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendDate_Channel", "Channel").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendDate_Channel", "Channel").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::AutoWebClass.Channel> ChannelReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendDate_Channel", "Channel");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::AutoWebClass.Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendDate_Channel", "Channel", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendDate_ExtendDate", "ExtendDate")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::AutoWebClass.ExtendDate ExtendDate
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendDate>("AutoWebSiteModel.FK_Relation_Channel_ExtendDate_ExtendDate", "ExtendDate").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendDate>("AutoWebSiteModel.FK_Relation_Channel_ExtendDate_ExtendDate", "ExtendDate").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::AutoWebClass.ExtendDate> ExtendDateReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendDate>("AutoWebSiteModel.FK_Relation_Channel_ExtendDate_ExtendDate", "ExtendDate");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::AutoWebClass.ExtendDate>("AutoWebSiteModel.FK_Relation_Channel_ExtendDate_ExtendDate", "ExtendDate", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Relation_Channel_ExtendDrop")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class Relation_Channel_ExtendDrop : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new Relation_Channel_ExtendDrop object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static Relation_Channel_ExtendDrop CreateRelation_Channel_ExtendDrop(global::System.Int32 id)
        {
            Relation_Channel_ExtendDrop relation_Channel_ExtendDrop = new Relation_Channel_ExtendDrop();
            relation_Channel_ExtendDrop.Id = id;
            return relation_Channel_ExtendDrop;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ChannelId
        {
            get
            {
                return _ChannelId;
            }
            set
            {
                OnChannelIdChanging(value);
                ReportPropertyChanging("ChannelId");
                _ChannelId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ChannelId");
                OnChannelIdChanged();
            }
        }
        private Nullable<global::System.Int32> _ChannelId;
        partial void OnChannelIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnChannelIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ExtendDropId
        {
            get
            {
                return _ExtendDropId;
            }
            set
            {
                OnExtendDropIdChanging(value);
                ReportPropertyChanging("ExtendDropId");
                _ExtendDropId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendDropId");
                OnExtendDropIdChanged();
            }
        }
        private Nullable<global::System.Int32> _ExtendDropId;
        partial void OnExtendDropIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendDropIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendDrop_Channel", "Channel")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::AutoWebClass.Channel Channel
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendDrop_Channel", "Channel").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendDrop_Channel", "Channel").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::AutoWebClass.Channel> ChannelReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendDrop_Channel", "Channel");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::AutoWebClass.Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendDrop_Channel", "Channel", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendDrop_ExtendDrop", "ExtendDrop")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::AutoWebClass.ExtendDrop ExtendDrop
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendDrop>("AutoWebSiteModel.FK_Relation_Channel_ExtendDrop_ExtendDrop", "ExtendDrop").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendDrop>("AutoWebSiteModel.FK_Relation_Channel_ExtendDrop_ExtendDrop", "ExtendDrop").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::AutoWebClass.ExtendDrop> ExtendDropReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendDrop>("AutoWebSiteModel.FK_Relation_Channel_ExtendDrop_ExtendDrop", "ExtendDrop");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::AutoWebClass.ExtendDrop>("AutoWebSiteModel.FK_Relation_Channel_ExtendDrop_ExtendDrop", "ExtendDrop", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Relation_Channel_ExtendInt")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class Relation_Channel_ExtendInt : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new Relation_Channel_ExtendInt object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static Relation_Channel_ExtendInt CreateRelation_Channel_ExtendInt(global::System.Int32 id)
        {
            Relation_Channel_ExtendInt relation_Channel_ExtendInt = new Relation_Channel_ExtendInt();
            relation_Channel_ExtendInt.Id = id;
            return relation_Channel_ExtendInt;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ChannelId
        {
            get
            {
                return _ChannelId;
            }
            set
            {
                OnChannelIdChanging(value);
                ReportPropertyChanging("ChannelId");
                _ChannelId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ChannelId");
                OnChannelIdChanged();
            }
        }
        private Nullable<global::System.Int32> _ChannelId;
        partial void OnChannelIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnChannelIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ExtendIntId
        {
            get
            {
                return _ExtendIntId;
            }
            set
            {
                OnExtendIntIdChanging(value);
                ReportPropertyChanging("ExtendIntId");
                _ExtendIntId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendIntId");
                OnExtendIntIdChanged();
            }
        }
        private Nullable<global::System.Int32> _ExtendIntId;
        partial void OnExtendIntIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendIntIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendInt_Channel", "Channel")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::AutoWebClass.Channel Channel
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendInt_Channel", "Channel").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendInt_Channel", "Channel").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::AutoWebClass.Channel> ChannelReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendInt_Channel", "Channel");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::AutoWebClass.Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendInt_Channel", "Channel", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendInt_ExtendInt", "ExtendInt")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::AutoWebClass.ExtendInt ExtendInt
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendInt>("AutoWebSiteModel.FK_Relation_Channel_ExtendInt_ExtendInt", "ExtendInt").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendInt>("AutoWebSiteModel.FK_Relation_Channel_ExtendInt_ExtendInt", "ExtendInt").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::AutoWebClass.ExtendInt> ExtendIntReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendInt>("AutoWebSiteModel.FK_Relation_Channel_ExtendInt_ExtendInt", "ExtendInt");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::AutoWebClass.ExtendInt>("AutoWebSiteModel.FK_Relation_Channel_ExtendInt_ExtendInt", "ExtendInt", value);
                }
            }
        }
    }
    #endregion
    
}

#pragma warning restore 1591
