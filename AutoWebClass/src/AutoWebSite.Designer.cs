using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace AutoWebClass {
    #region 实体
    
    /// <summary>
    /// 没有可用的元数据文档。
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendTreeValue")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ExtendTreeValue : EntityObject {
        /// <summary>
        /// 创建新的 ExtendTreeValue 对象。
        /// </summary>
        /// <param name="id">Id 属性的初始值。</param>
        public static ExtendTreeValue CreateExtendTreeValue(int id) {
            ExtendTreeValue extendTreeValue = new ExtendTreeValue();
            extendTreeValue.Id = id;
            return extendTreeValue;
        }
        #region 原始属性
    
        /// <summary>
        /// 没有可用的元数据文档。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id {
            get {
                return _Id;
            }
            set {
                if (_Id != value) {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private int _Id;
        private global::System.Nullable<int> _ExtendTreeId;
        /// <summary>
        /// 没有可用的元数据文档。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> ExtendTreeId {
            get {
                return _ExtendTreeId;
            }
            set {
                ReportPropertyChanging("ExtendTreeId");
                _ExtendTreeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendTreeId");
            }
        }
        private global::System.Nullable<int> _ExtendTreeItemId;
        /// <summary>
        /// 没有可用的元数据文档。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> ExtendTreeItemId {
            get {
                return _ExtendTreeItemId;
            }
            set {
                ReportPropertyChanging("ExtendTreeItemId");
                _ExtendTreeItemId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendTreeItemId");
            }
        }
        #endregion
        #region 导航属性
    
        /// <summary>
        /// 没有可用的元数据文档。
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendTreeValue_ExtendTree", "ExtendTree")]
        public ExtendTree ExtendTree {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendTree>("AutoWebSiteModel.FK_ExtendTreeValue_ExtendTree", "ExtendTree").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendTree>("AutoWebSiteModel.FK_ExtendTreeValue_ExtendTree", "ExtendTree").Value = value;
            }
        }
        /// <summary>
        /// 没有可用的元数据文档。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ExtendTree> ExtendTreeReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendTree>("AutoWebSiteModel.FK_ExtendTreeValue_ExtendTree", "ExtendTree");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendTree>("AutoWebSiteModel.FK_ExtendTreeValue_ExtendTree", "ExtendTree", value);
                }
            }
        }
        /// <summary>
        /// 没有可用的元数据文档。
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendTreeValue_ExtendTreeItem", "ExtendTreeItem")]
        public ExtendTreeItem ExtendTreeItem {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendTreeItem>("AutoWebSiteModel.FK_ExtendTreeValue_ExtendTreeItem", "ExtendTreeItem").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendTreeItem>("AutoWebSiteModel.FK_ExtendTreeValue_ExtendTreeItem", "ExtendTreeItem").Value = value;
            }
        }
        /// <summary>
        /// 没有可用的元数据文档。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ExtendTreeItem> ExtendTreeItemReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendTreeItem>("AutoWebSiteModel.FK_ExtendTreeValue_ExtendTreeItem", "ExtendTreeItem");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendTreeItem>("AutoWebSiteModel.FK_ExtendTreeValue_ExtendTreeItem", "ExtendTreeItem", value);
                }
            }
        }
        /// <summary>
        /// 没有可用的元数据文档。
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendTreeValue_ExtendTreeValue", "Relation_Information_ExtendTreeValue")]
        [SoapIgnoreAttribute()]
        public EntityCollection<Relation_Information_ExtendTreeValue> Relation_Information_ExtendTreeValue {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Information_ExtendTreeValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTreeValue_ExtendTreeValue", "Relation_Information_ExtendTreeValue");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Information_ExtendTreeValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTreeValue_ExtendTreeValue", "Relation_Information_ExtendTreeValue", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// 没有可用的元数据文档。
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="GetPasswordCheckCode")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class GetPasswordCheckCode : EntityObject {
        #region 原始属性
    
        /// <summary>
        /// 没有可用的元数据文档。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CheckCode {
            get {
                return _CheckCode;
            }
            set {
                ReportPropertyChanging("CheckCode");
                _CheckCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CheckCode");
            }
        }
        private string _CheckCode;
        /// <summary>
        /// 没有可用的元数据文档。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> AddTime {
            get {
                return _AddTime;
            }
            set {
                ReportPropertyChanging("AddTime");
                _AddTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AddTime");
            }
        }
        private global::System.Nullable<global::System.DateTime> _AddTime;
        /// <summary>
        /// Id 属性的默认参数化构造函数。
        /// </summary>
        /// <param name="id">Id 属性的初始值。</param>
        /// <returns>一个新的 GetPasswordCheckCode 对象。</returns>
        public static GetPasswordCheckCode CreateGetPasswordCheckCode(int id) {
            GetPasswordCheckCode getPasswordCheckCode = new GetPasswordCheckCode();
            getPasswordCheckCode.Id = id;
            return getPasswordCheckCode;
        }
        /// <summary>
        /// 没有可用的元数据文档。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id {
            get {
                return _Id;
            }
            set {
                if (_Id != value) {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private int _Id;
        #endregion
    }
    #endregion
    
}
