using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace AutoWebClass
{
    /// <summary>
    /// 栏目与扩展栏目分类表
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Relation_Channel_ExtendTree")]
    public class Relation_Channel_ExtendTree : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 Relation_Channel_ExtendTree 对象。
        /// </summary>
        /// <param name="id">Id 属性的初始值。</param>
        public static Relation_Channel_ExtendTree CreateRelation_Channel_ExtendTree(global::System.Int32 id)
        {
            return new Relation_Channel_ExtendTree
                       {
                           Id = id
                       };
        }
        #endregion
        #region 基元属性
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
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
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }

        private global::System.Int32 _Id;
        #endregion

        #region 导航属性
        
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendTree_Channel", "Channel")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public Channel Channel
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendTree_Channel", "Channel").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendTree_Channel", "Channel").Value = value;
            }
        }

        /// <summary>
        /// 用于提供 Channel 导航属性关系的编辑状态的代理。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Channel> ChannelReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendTree_Channel", "Channel");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendTree_Channel", "Channel", value);
                }
            }
        }
        
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendTree_ExtendTree", "ExtendTree")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public ExtendTree ExtendTree
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendTree>("AutoWebSiteModel.FK_Relation_Channel_ExtendTree_ExtendTree", "ExtendTree").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendTree>("AutoWebSiteModel.FK_Relation_Channel_ExtendTree_ExtendTree", "ExtendTree").Value = value;
            }
        }

        /// <summary>
        /// 用于提供 ExtendTree 导航属性关系的编辑状态的代理。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<ExtendTree> ExtendTreeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendTree>("AutoWebSiteModel.FK_Relation_Channel_ExtendTree_ExtendTree", "ExtendTree");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendTree>("AutoWebSiteModel.FK_Relation_Channel_ExtendTree_ExtendTree", "ExtendTree", value);
                }
            }
        }

        #endregion
        #region 基元属性
     
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Int32? ChannelId
        {
            get
            {
                return _ChannelId;
            }
            set
            {
                ReportPropertyChanging("ChannelId");
                _ChannelId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ChannelId");
            }
        }

        private global::System.Int32? _ChannelId;
        #endregion

        #region 基元属性
     
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Int32? ExtendTreeId
        {
            get
            {
                return _ExtendTreeId;
            }
            set
            {
                ReportPropertyChanging("ExtendTreeId");
                _ExtendTreeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendTreeId");
            }
        }

        private global::System.Int32? _ExtendTreeId;
        #endregion
    }

    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Relation_Information_ExtendAttachmentValue")]
    public class Relation_Information_ExtendAttachmentValue : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 Relation_Information_ExtendAttachmentValue 对象。
        /// </summary>
        /// <param name="id">Id 属性的初始值。</param>
        public static Relation_Information_ExtendAttachmentValue CreateRelation_Information_ExtendAttachmentValue(global::System.Int32 id)
        {
            return new Relation_Information_ExtendAttachmentValue
                       {
                           Id = id
                       };
        }

        #endregion
        #region 基元属性
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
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
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }

        private global::System.Int32 _Id;
        #endregion

        #region 导航属性
        
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendAttachmentValue_ExtendAttachmentValue", "ExtendAttachmentValue")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public ExtendAttachmentValue ExtendAttachmentValue
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendAttachmentValue>("AutoWebSiteModel.FK_Relation_Information_ExtendAttachmentValue_ExtendAttachmentValue", "ExtendAttachmentValue").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendAttachmentValue>("AutoWebSiteModel.FK_Relation_Information_ExtendAttachmentValue_ExtendAttachmentValue", "ExtendAttachmentValue").Value = value;
            }
        }

        /// <summary>
        /// 用于提供 ExtendAttachmentValue 导航属性关系的编辑状态的代理。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<ExtendAttachmentValue> ExtendAttachmentValueReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendAttachmentValue>("AutoWebSiteModel.FK_Relation_Information_ExtendAttachmentValue_ExtendAttachmentValue", "ExtendAttachmentValue");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendAttachmentValue>("AutoWebSiteModel.FK_Relation_Information_ExtendAttachmentValue_ExtendAttachmentValue", "ExtendAttachmentValue", value);
                }
            }
        }
        
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendAttachmentValue_Information", "Information")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public Information Information
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendAttachmentValue_Information", "Information").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendAttachmentValue_Information", "Information").Value = value;
            }
        }

        /// <summary>
        /// 用于提供 Information 导航属性关系的编辑状态的代理。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Information> InformationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendAttachmentValue_Information", "Information");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendAttachmentValue_Information", "Information", value);
                }
            }
        }

        #endregion
        #region 基元属性
     
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Int32? InformationId
        {
            get
            {
                return _InformationId;
            }
            set
            {
                ReportPropertyChanging("InformationId");
                _InformationId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InformationId");
            }
        }

        private global::System.Int32? _InformationId;
        #endregion

        #region 基元属性
     
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Int32? ExtendAttachmentValueId
        {
            get
            {
                return _ExtendAttachmentValueId;
            }
            set
            {
                ReportPropertyChanging("ExtendAttachmentValueId");
                _ExtendAttachmentValueId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendAttachmentValueId");
            }
        }

        private global::System.Int32? _ExtendAttachmentValueId;
        #endregion
    }

    /// <summary>
    /// 文章扩展表
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Relation_Information_ExtendCheckValue")]
    public class Relation_Information_ExtendCheckValue : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 Relation_Information_ExtendCheckValue 对象。
        /// </summary>
        /// <param name="id">Id 属性的初始值。</param>
        public static Relation_Information_ExtendCheckValue CreateRelation_Information_ExtendCheckValue(global::System.Int32 id)
        {
            return new Relation_Information_ExtendCheckValue
                       {
                           Id = id
                       };
        }

        #endregion
        #region 基元属性
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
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
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }

        private global::System.Int32 _Id;
        #endregion


        #region 导航属性
        
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendCheckValue_ExtendCheckValue", "ExtendCheckValue")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public ExtendCheckValue ExtendCheckValue
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendCheckValue>("AutoWebSiteModel.FK_Relation_Information_ExtendCheckValue_ExtendCheckValue", "ExtendCheckValue").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendCheckValue>("AutoWebSiteModel.FK_Relation_Information_ExtendCheckValue_ExtendCheckValue", "ExtendCheckValue").Value = value;
            }
        }

        /// <summary>
        /// 用于提供 ExtendCheckValue 导航属性关系的编辑状态的代理。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<ExtendCheckValue> ExtendCheckValueReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendCheckValue>("AutoWebSiteModel.FK_Relation_Information_ExtendCheckValue_ExtendCheckValue", "ExtendCheckValue");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendCheckValue>("AutoWebSiteModel.FK_Relation_Information_ExtendCheckValue_ExtendCheckValue", "ExtendCheckValue", value);
                }
            }
        }
        
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendCheckValue_Information", "Information")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public Information Information
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendCheckValue_Information", "Information").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendCheckValue_Information", "Information").Value = value;
            }
        }

        /// <summary>
        /// 用于提供 Information 导航属性关系的编辑状态的代理。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Information> InformationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendCheckValue_Information", "Information");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendCheckValue_Information", "Information", value);
                }
            }
        }

        #endregion
        #region 基元属性
     
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Int32? InformationId
        {
            get
            {
                return _InformationId;
            }
            set
            {
                ReportPropertyChanging("InformationId");
                _InformationId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InformationId");
            }
        }

        private global::System.Int32? _InformationId;
        #endregion

        #region 基元属性
     
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Int32? ExtendCheckValueId
        {
            get
            {
                return _ExtendCheckValueId;
            }
            set
            {
                ReportPropertyChanging("ExtendCheckValueId");
                _ExtendCheckValueId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendCheckValueId");
            }
        }

        private global::System.Int32? _ExtendCheckValueId;
        #endregion
    }

    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Relation_Information_ExtendDateValue")]
    public class Relation_Information_ExtendDateValue : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 Relation_Information_ExtendDateValue 对象。
        /// </summary>
        /// <param name="id">Id 属性的初始值。</param>
        public static Relation_Information_ExtendDateValue CreateRelation_Information_ExtendDateValue(global::System.Int32 id)
        {
            return new Relation_Information_ExtendDateValue
                       {
                           Id = id
                       };
        }
        #endregion
        #region 基元属性
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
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
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }

        private global::System.Int32 _Id;
        #endregion

        #region 导航属性
        
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendDateValue_ExtendDateValue", "ExtendDateValue")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public ExtendDateValue ExtendDateValue
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendDateValue>("AutoWebSiteModel.FK_Relation_Information_ExtendDateValue_ExtendDateValue", "ExtendDateValue").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendDateValue>("AutoWebSiteModel.FK_Relation_Information_ExtendDateValue_ExtendDateValue", "ExtendDateValue").Value = value;
            }
        }

        /// <summary>
        /// 用于提供 ExtendDateValue 导航属性关系的编辑状态的代理。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<ExtendDateValue> ExtendDateValueReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendDateValue>("AutoWebSiteModel.FK_Relation_Information_ExtendDateValue_ExtendDateValue", "ExtendDateValue");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendDateValue>("AutoWebSiteModel.FK_Relation_Information_ExtendDateValue_ExtendDateValue", "ExtendDateValue", value);
                }
            }
        }
        
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendDateValue_Information", "Information")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public Information Information
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendDateValue_Information", "Information").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendDateValue_Information", "Information").Value = value;
            }
        }

        /// <summary>
        /// 用于提供 Information 导航属性关系的编辑状态的代理。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Information> InformationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendDateValue_Information", "Information");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendDateValue_Information", "Information", value);
                }
            }
        }

        #endregion
        #region 基元属性
     
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Int32? InformationId
        {
            get
            {
                return _InformationId;
            }
            set
            {
                ReportPropertyChanging("InformationId");
                _InformationId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InformationId");
            }
        }

        private global::System.Int32? _InformationId;
        #endregion

        #region 基元属性
     
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Int32? ExtendDateValueId
        {
            get
            {
                return _ExtendDateValueId;
            }
            set
            {
                ReportPropertyChanging("ExtendDateValueId");
                _ExtendDateValueId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendDateValueId");
            }
        }

        private global::System.Int32? _ExtendDateValueId;
        #endregion
    }

    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Relation_Information_ExtendDropValue")]
    public class Relation_Information_ExtendDropValue : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 Relation_Information_ExtendDropValue 对象。
        /// </summary>
        /// <param name="id">Id 属性的初始值。</param>
        public static Relation_Information_ExtendDropValue CreateRelation_Information_ExtendDropValue(global::System.Int32 id)
        {
            return new Relation_Information_ExtendDropValue
                       {
                           Id = id
                       };
        }
        #endregion
        #region 基元属性
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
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
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }

        private global::System.Int32 _Id;
        #endregion



        #region 导航属性
        
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendDropValue_ExtendDropValue", "ExtendDropValue")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public ExtendDropValue ExtendDropValue
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendDropValue>("AutoWebSiteModel.FK_Relation_Information_ExtendDropValue_ExtendDropValue", "ExtendDropValue").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendDropValue>("AutoWebSiteModel.FK_Relation_Information_ExtendDropValue_ExtendDropValue", "ExtendDropValue").Value = value;
            }
        }

        /// <summary>
        /// 用于提供 ExtendDropValue 导航属性关系的编辑状态的代理。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<ExtendDropValue> ExtendDropValueReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendDropValue>("AutoWebSiteModel.FK_Relation_Information_ExtendDropValue_ExtendDropValue", "ExtendDropValue");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendDropValue>("AutoWebSiteModel.FK_Relation_Information_ExtendDropValue_ExtendDropValue", "ExtendDropValue", value);
                }
            }
        }
        
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendDropValue_Information", "Information")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public Information Information
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendDropValue_Information", "Information").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendDropValue_Information", "Information").Value = value;
            }
        }

        /// <summary>
        /// 用于提供 Information 导航属性关系的编辑状态的代理。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Information> InformationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendDropValue_Information", "Information");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Information>("AutoWebSiteModel.FK_Relation_Information_ExtendDropValue_Information", "Information", value);
                }
            }
        }

        #endregion
        #region 基元属性
     
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Int32? InformationId
        {
            get
            {
                return _InformationId;
            }
            set
            {
                ReportPropertyChanging("InformationId");
                _InformationId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InformationId");
            }
        }

        private global::System.Int32? _InformationId;
        #endregion

        #region 基元属性
     
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Int32? ExtendDropValueId
        {
            get
            {
                return _ExtendDropValueId;
            }
            set
            {
                ReportPropertyChanging("ExtendDropValueId");
                _ExtendDropValueId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendDropValueId");
            }
        }

        private global::System.Int32? _ExtendDropValueId;
        #endregion
    }

}
