using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace AutoWebClass {
    #region 实体

    
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Administrator")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Administrator : EntityObject {
        #region 原始属性

    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Name {
            get {
                return _Name;
            }
            set {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PasswordHash {
            get {
                return _PasswordHash;
            }
            set {
                ReportPropertyChanging("PasswordHash");
                _PasswordHash = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PasswordHash");
            }
        }
        private string _PasswordHash;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PasswordSalt {
            get {
                return _PasswordSalt;
            }
            set {
                ReportPropertyChanging("PasswordSalt");
                _PasswordSalt = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PasswordSalt");
            }
        }
        private string _PasswordSalt;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> Sex {
            get {
                return _Sex;
            }
            set {
                ReportPropertyChanging("Sex");
                _Sex = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Sex");
            }
        }
        private global::System.Nullable<bool> _Sex;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Email {
            get {
                return _Email;
            }
            set {
                ReportPropertyChanging("Email");
                _Email = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
            }
        }
        private string _Email;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Head {
            get {
                return _Head;
            }
            set {
                ReportPropertyChanging("Head");
                _Head = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Head");
            }
        }
        private string _Head;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> IfMaster {
            get {
                return _IfMaster;
            }
            set {
                ReportPropertyChanging("IfMaster");
                _IfMaster = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IfMaster");
            }
        }
        private global::System.Nullable<bool> _IfMaster;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> Lock {
            get {
                return _Lock;
            }
            set {
                ReportPropertyChanging("Lock");
                _Lock = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Lock");
            }
        }
        private global::System.Nullable<bool> _Lock;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> ErrorNum {
            get {
                return _ErrorNum;
            }
            set {
                ReportPropertyChanging("ErrorNum");
                _ErrorNum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ErrorNum");
            }
        }
        private global::System.Nullable<int> _ErrorNum;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> LastTime {
            get {
                return _LastTime;
            }
            set {
                ReportPropertyChanging("LastTime");
                _LastTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastTime");
            }
        }
        private global::System.Nullable<global::System.DateTime> _LastTime;
        #endregion
        #region 导航属性
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Role_Administrator_Administrator", "Relation_Role_Administrator")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Role_Administrator> Relation_Role_Administrator {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Role_Administrator>("AutoWebSiteModel.FK_Relation_Role_Administrator_Administrator", "Relation_Role_Administrator");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Role_Administrator>("AutoWebSiteModel.FK_Relation_Role_Administrator_Administrator", "Relation_Role_Administrator", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Information_Administrator", "Information")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Information> Information {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Information>("AutoWebSiteModel.FK_Information_Administrator", "Information");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Information>("AutoWebSiteModel.FK_Information_Administrator", "Information", value);
                }
            }
        }
        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="AdvertisementImage")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class AdvertisementImage : EntityObject {
        #region 原始属性

    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Title {
            get {
                return _Title;
            }
            set {
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
            }
        }
        private string _Title;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Groupby {
            get {
                return _Groupby;
            }
            set {
                ReportPropertyChanging("Groupby");
                _Groupby = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Groupby");
            }
        }
        private string _Groupby;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Src {
            get {
                return _Src;
            }
            set {
                ReportPropertyChanging("Src");
                _Src = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Src");
            }
        }
        private string _Src;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Url {
            get {
                return _Url;
            }
            set {
                ReportPropertyChanging("Url");
                _Url = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Url");
            }
        }
        private string _Url;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> Width {
            get {
                return _Width;
            }
            set {
                ReportPropertyChanging("Width");
                _Width = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Width");
            }
        }
        private global::System.Nullable<int> _Width;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> Height {
            get {
                return _Height;
            }
            set {
                ReportPropertyChanging("Height");
                _Height = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Height");
            }
        }
        private global::System.Nullable<int> _Height;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> Xuhao {
            get {
                return _Xuhao;
            }
            set {
                ReportPropertyChanging("Xuhao");
                _Xuhao = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Xuhao");
            }
        }
        private global::System.Nullable<int> _Xuhao;
        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="AdvertisementVideo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class AdvertisementVideo : EntityObject {
        #region 原始属性

    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Title {
            get {
                return _Title;
            }
            set {
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
            }
        }
        private string _Title;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Groupby {
            get {
                return _Groupby;
            }
            set {
                ReportPropertyChanging("Groupby");
                _Groupby = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Groupby");
            }
        }
        private string _Groupby;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Src {
            get {
                return _Src;
            }
            set {
                ReportPropertyChanging("Src");
                _Src = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Src");
            }
        }
        private string _Src;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> Width {
            get {
                return _Width;
            }
            set {
                ReportPropertyChanging("Width");
                _Width = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Width");
            }
        }
        private global::System.Nullable<int> _Width;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> Height {
            get {
                return _Height;
            }
            set {
                ReportPropertyChanging("Height");
                _Height = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Height");
            }
        }
        private global::System.Nullable<int> _Height;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> Xuhao {
            get {
                return _Xuhao;
            }
            set {
                ReportPropertyChanging("Xuhao");
                _Xuhao = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Xuhao");
            }
        }
        private global::System.Nullable<int> _Xuhao;
        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="AdvertisementWord")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class AdvertisementWord : EntityObject {
        #region 原始属性

    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Title {
            get {
                return _Title;
            }
            set {
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
            }
        }
        private string _Title;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Groupby {
            get {
                return _Groupby;
            }
            set {
                ReportPropertyChanging("Groupby");
                _Groupby = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Groupby");
            }
        }
        private string _Groupby;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Contents {
            get {
                return _Contents;
            }
            set {
                ReportPropertyChanging("Contents");
                _Contents = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Contents");
            }
        }
        private string _Contents;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Url {
            get {
                return _Url;
            }
            set {
                ReportPropertyChanging("Url");
                _Url = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Url");
            }
        }
        private string _Url;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> MaxWord {
            get {
                return _MaxWord;
            }
            set {
                ReportPropertyChanging("MaxWord");
                _MaxWord = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaxWord");
            }
        }
        private global::System.Nullable<int> _MaxWord;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> Xuhao {
            get {
                return _Xuhao;
            }
            set {
                ReportPropertyChanging("Xuhao");
                _Xuhao = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Xuhao");
            }
        }
        private global::System.Nullable<int> _Xuhao;
        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Channel")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Channel : EntityObject {
        #region 原始属性

    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> ParentId {
            get {
                return _ParentId;
            }
            set {
                ReportPropertyChanging("ParentId");
                _ParentId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ParentId");
            }
        }
        private global::System.Nullable<int> _ParentId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Title {
            get {
                return _Title;
            }
            set {
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
            }
        }
        private string _Title;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Contents {
            get {
                return _Contents;
            }
            set {
                ReportPropertyChanging("Contents");
                _Contents = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Contents");
            }
        }
        private string _Contents;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> ChannelType {
            get {
                return _ChannelType;
            }
            set {
                ReportPropertyChanging("ChannelType");
                _ChannelType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ChannelType");
            }
        }
        private global::System.Nullable<int> _ChannelType;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> ChannelKind {
            get {
                return _ChannelKind;
            }
            set {
                ReportPropertyChanging("ChannelKind");
                _ChannelKind = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ChannelKind");
            }
        }
        private global::System.Nullable<bool> _ChannelKind;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> Xuhao {
            get {
                return _Xuhao;
            }
            set {
                ReportPropertyChanging("Xuhao");
                _Xuhao = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Xuhao");
            }
        }
        private global::System.Nullable<int> _Xuhao;
        #endregion
        #region 导航属性
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Information_Channel", "Information")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Information> Information {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Information>("AutoWebSiteModel.FK_Information_Channel", "Information");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Information>("AutoWebSiteModel.FK_Information_Channel", "Information", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendText_Channel", "Relation_Channel_ExtendText")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Channel_ExtendText> Relation_Channel_ExtendText {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Channel_ExtendText>("AutoWebSiteModel.FK_Relation_Channel_ExtendText_Channel", "Relation_Channel_ExtendText");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Channel_ExtendText>("AutoWebSiteModel.FK_Relation_Channel_ExtendText_Channel", "Relation_Channel_ExtendText", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendTextarea_Channel", "Relation_Channel_ExtendTextarea")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Channel_ExtendTextarea> Relation_Channel_ExtendTextarea {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Channel_ExtendTextarea>("AutoWebSiteModel.FK_Relation_Channel_ExtendTextarea_Channel", "Relation_Channel_ExtendTextarea");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Channel_ExtendTextarea>("AutoWebSiteModel.FK_Relation_Channel_ExtendTextarea_Channel", "Relation_Channel_ExtendTextarea", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendInt_Channel", "Relation_Channel_ExtendInt")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Channel_ExtendInt> Relation_Channel_ExtendInt {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Channel_ExtendInt>("AutoWebSiteModel.FK_Relation_Channel_ExtendInt_Channel", "Relation_Channel_ExtendInt");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Channel_ExtendInt>("AutoWebSiteModel.FK_Relation_Channel_ExtendInt_Channel", "Relation_Channel_ExtendInt", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendMoney_Channel", "Relation_Channel_ExtendMoney")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Channel_ExtendMoney> Relation_Channel_ExtendMoney {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Channel_ExtendMoney>("AutoWebSiteModel.FK_Relation_Channel_ExtendMoney_Channel", "Relation_Channel_ExtendMoney");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Channel_ExtendMoney>("AutoWebSiteModel.FK_Relation_Channel_ExtendMoney_Channel", "Relation_Channel_ExtendMoney", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendDate_Channel", "Relation_Channel_ExtendDate")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Channel_ExtendDate> Relation_Channel_ExtendDate {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Channel_ExtendDate>("AutoWebSiteModel.FK_Relation_Channel_ExtendDate_Channel", "Relation_Channel_ExtendDate");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Channel_ExtendDate>("AutoWebSiteModel.FK_Relation_Channel_ExtendDate_Channel", "Relation_Channel_ExtendDate", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendPicture_Channel", "Relation_Channel_ExtendPicture")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Channel_ExtendPicture> Relation_Channel_ExtendPicture {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Channel_ExtendPicture>("AutoWebSiteModel.FK_Relation_Channel_ExtendPicture_Channel", "Relation_Channel_ExtendPicture");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Channel_ExtendPicture>("AutoWebSiteModel.FK_Relation_Channel_ExtendPicture_Channel", "Relation_Channel_ExtendPicture", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendAttachment_Channel", "Relation_Channel_ExtendAttachment")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Channel_ExtendAttachment> Relation_Channel_ExtendAttachment {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Channel_ExtendAttachment>("AutoWebSiteModel.FK_Relation_Channel_ExtendAttachment_Channel", "Relation_Channel_ExtendAttachment");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Channel_ExtendAttachment>("AutoWebSiteModel.FK_Relation_Channel_ExtendAttachment_Channel", "Relation_Channel_ExtendAttachment", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendRadio_Channel", "Relation_Channel_ExtendRadio")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Channel_ExtendRadio> Relation_Channel_ExtendRadio {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Channel_ExtendRadio>("AutoWebSiteModel.FK_Relation_Channel_ExtendRadio_Channel", "Relation_Channel_ExtendRadio");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Channel_ExtendRadio>("AutoWebSiteModel.FK_Relation_Channel_ExtendRadio_Channel", "Relation_Channel_ExtendRadio", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendCheck_Channel", "Relation_Channel_ExtendCheck")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Channel_ExtendCheck> Relation_Channel_ExtendCheck {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Channel_ExtendCheck>("AutoWebSiteModel.FK_Relation_Channel_ExtendCheck_Channel", "Relation_Channel_ExtendCheck");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Channel_ExtendCheck>("AutoWebSiteModel.FK_Relation_Channel_ExtendCheck_Channel", "Relation_Channel_ExtendCheck", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendDrop_Channel", "Relation_Channel_ExtendDrop")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Channel_ExtendDrop> Relation_Channel_ExtendDrop {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Channel_ExtendDrop>("AutoWebSiteModel.FK_Relation_Channel_ExtendDrop_Channel", "Relation_Channel_ExtendDrop");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Channel_ExtendDrop>("AutoWebSiteModel.FK_Relation_Channel_ExtendDrop_Channel", "Relation_Channel_ExtendDrop", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendTree_Channel", "Relation_Channel_ExtendTree")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Channel_ExtendTree> Relation_Channel_ExtendTree {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Channel_ExtendTree>("AutoWebSiteModel.FK_Relation_Channel_ExtendTree_Channel", "Relation_Channel_ExtendTree");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Channel_ExtendTree>("AutoWebSiteModel.FK_Relation_Channel_ExtendTree_Channel", "Relation_Channel_ExtendTree", value);
                }
            }
        }
        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Config")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Config : EntityObject {
        #region 原始属性

    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Domain {
            get {
                return _Domain;
            }
            set {
                ReportPropertyChanging("Domain");
                _Domain = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Domain");
            }
        }
        private string _Domain;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Title {
            get {
                return _Title;
            }
            set {
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
            }
        }
        private string _Title;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Keys {
            get {
                return _Keys;
            }
            set {
                ReportPropertyChanging("Keys");
                _Keys = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Keys");
            }
        }
        private string _Keys;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> PageSize {
            get {
                return _PageSize;
            }
            set {
                ReportPropertyChanging("PageSize");
                _PageSize = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PageSize");
            }
        }
        private global::System.Nullable<int> _PageSize;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FileExtName {
            get {
                return _FileExtName;
            }
            set {
                ReportPropertyChanging("FileExtName");
                _FileExtName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FileExtName");
            }
        }
        private string _FileExtName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> FileSize {
            get {
                return _FileSize;
            }
            set {
                ReportPropertyChanging("FileSize");
                _FileSize = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FileSize");
            }
        }
        private global::System.Nullable<int> _FileSize;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> IfWaterMark {
            get {
                return _IfWaterMark;
            }
            set {
                ReportPropertyChanging("IfWaterMark");
                _IfWaterMark = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IfWaterMark");
            }
        }
        private global::System.Nullable<bool> _IfWaterMark;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string WaterMarkPicture {
            get {
                return _WaterMarkPicture;
            }
            set {
                ReportPropertyChanging("WaterMarkPicture");
                _WaterMarkPicture = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WaterMarkPicture");
            }
        }
        private string _WaterMarkPicture;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Email {
            get {
                return _Email;
            }
            set {
                ReportPropertyChanging("Email");
                _Email = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
            }
        }
        private string _Email;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string EmailPassword {
            get {
                return _EmailPassword;
            }
            set {
                ReportPropertyChanging("EmailPassword");
                _EmailPassword = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EmailPassword");
            }
        }
        private string _EmailPassword;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SMTP {
            get {
                return _SMTP;
            }
            set {
                ReportPropertyChanging("SMTP");
                _SMTP = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SMTP");
            }
        }
        private string _SMTP;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> Station {
            get {
                return _Station;
            }
            set {
                ReportPropertyChanging("Station");
                _Station = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Station");
            }
        }
        private global::System.Nullable<bool> _Station;
        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendAttachment")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ExtendAttachment : EntityObject {
        #region 原始属性

    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Title {
            get {
                return _Title;
            }
            set {
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
            }
        }
        private string _Title;
        #endregion
        #region 导航属性
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendAttachmentValue_ExtendAttachment", "ExtendAttachmentValue")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<ExtendAttachmentValue> ExtendAttachmentValue {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExtendAttachmentValue>("AutoWebSiteModel.FK_ExtendAttachmentValue_ExtendAttachment", "ExtendAttachmentValue");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExtendAttachmentValue>("AutoWebSiteModel.FK_ExtendAttachmentValue_ExtendAttachment", "ExtendAttachmentValue", value);
                }
            }
        }
        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Information")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Information : EntityObject {
        #region 原始属性

    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> ChannelId {
            get {
                return _ChannelId;
            }
            set {
                ReportPropertyChanging("ChannelId");
                _ChannelId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ChannelId");
            }
        }
        private global::System.Nullable<int> _ChannelId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> AdminId {
            get {
                return _AdminId;
            }
            set {
                ReportPropertyChanging("AdminId");
                _AdminId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AdminId");
            }
        }
        private global::System.Nullable<int> _AdminId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> UserId {
            get {
                return _UserId;
            }
            set {
                ReportPropertyChanging("UserId");
                _UserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
            }
        }
        private global::System.Nullable<int> _UserId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Title {
            get {
                return _Title;
            }
            set {
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
            }
        }
        private string _Title;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Contents {
            get {
                return _Contents;
            }
            set {
                ReportPropertyChanging("Contents");
                _Contents = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Contents");
            }
        }
        private string _Contents;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> Click {
            get {
                return _Click;
            }
            set {
                ReportPropertyChanging("Click");
                _Click = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Click");
            }
        }
        private global::System.Nullable<int> _Click;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> Checked {
            get {
                return _Checked;
            }
            set {
                ReportPropertyChanging("Checked");
                _Checked = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Checked");
            }
        }
        private global::System.Nullable<bool> _Checked;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> Locked {
            get {
                return _Locked;
            }
            set {
                ReportPropertyChanging("Locked");
                _Locked = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Locked");
            }
        }
        private global::System.Nullable<bool> _Locked;
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> Xuhao {
            get {
                return _Xuhao;
            }
            set {
                ReportPropertyChanging("Xuhao");
                _Xuhao = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Xuhao");
            }
        }
        private global::System.Nullable<int> _Xuhao;
        #endregion
        #region 导航属性
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Information_Channel", "Channel")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public Channel Channel {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("AutoWebSiteModel.FK_Information_Channel", "Channel").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("AutoWebSiteModel.FK_Information_Channel", "Channel").Value = value;
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_InformationRe_Information", "InformationRe")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<InformationRe> InformationRe {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InformationRe>("AutoWebSiteModel.FK_InformationRe_Information", "InformationRe");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InformationRe>("AutoWebSiteModel.FK_InformationRe_Information", "InformationRe", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendTextValueId_Information", "Relation_Information_ExtendTextValue")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Information_ExtendTextValue> Relation_Information_ExtendTextValue {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Information_ExtendTextValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTextValueId_Information", "Relation_Information_ExtendTextValue");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Information_ExtendTextValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTextValueId_Information", "Relation_Information_ExtendTextValue", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendTextareaValue_Information", "Relation_Information_ExtendTextareaValue")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Information_ExtendTextareaValue> Relation_Information_ExtendTextareaValue {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Information_ExtendTextareaValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTextareaValue_Information", "Relation_Information_ExtendTextareaValue");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Information_ExtendTextareaValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTextareaValue_Information", "Relation_Information_ExtendTextareaValue", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendIntValue_Information", "Relation_Information_ExtendIntValue")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Information_ExtendIntValue> Relation_Information_ExtendIntValue {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Information_ExtendIntValue>("AutoWebSiteModel.FK_Relation_Information_ExtendIntValue_Information", "Relation_Information_ExtendIntValue");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Information_ExtendIntValue>("AutoWebSiteModel.FK_Relation_Information_ExtendIntValue_Information", "Relation_Information_ExtendIntValue", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendMoneyValue_Information", "Relation_Information_ExtendMoneyValue")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Information_ExtendMoneyValue> Relation_Information_ExtendMoneyValue {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Information_ExtendMoneyValue>("AutoWebSiteModel.FK_Relation_Information_ExtendMoneyValue_Information", "Relation_Information_ExtendMoneyValue");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Information_ExtendMoneyValue>("AutoWebSiteModel.FK_Relation_Information_ExtendMoneyValue_Information", "Relation_Information_ExtendMoneyValue", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendDateValue_Information", "Relation_Information_ExtendDateValue")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Information_ExtendDateValue> Relation_Information_ExtendDateValue {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Information_ExtendDateValue>("AutoWebSiteModel.FK_Relation_Information_ExtendDateValue_Information", "Relation_Information_ExtendDateValue");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Information_ExtendDateValue>("AutoWebSiteModel.FK_Relation_Information_ExtendDateValue_Information", "Relation_Information_ExtendDateValue", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendPictureValue_Information", "Relation_Information_ExtendPictureValue")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Information_ExtendPictureValue> Relation_Information_ExtendPictureValue {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Information_ExtendPictureValue>("AutoWebSiteModel.FK_Relation_Information_ExtendPictureValue_Information", "Relation_Information_ExtendPictureValue");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Information_ExtendPictureValue>("AutoWebSiteModel.FK_Relation_Information_ExtendPictureValue_Information", "Relation_Information_ExtendPictureValue", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendAttachmentValue_Information", "Relation_Information_ExtendAttachmentValue")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Information_ExtendAttachmentValue> Relation_Information_ExtendAttachmentValue {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Information_ExtendAttachmentValue>("AutoWebSiteModel.FK_Relation_Information_ExtendAttachmentValue_Information", "Relation_Information_ExtendAttachmentValue");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Information_ExtendAttachmentValue>("AutoWebSiteModel.FK_Relation_Information_ExtendAttachmentValue_Information", "Relation_Information_ExtendAttachmentValue", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendRadioValue_Information", "Relation_Information_ExtendRadioValue")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Information_ExtendRadioValue> Relation_Information_ExtendRadioValue {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Information_ExtendRadioValue>("AutoWebSiteModel.FK_Relation_Information_ExtendRadioValue_Information", "Relation_Information_ExtendRadioValue");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Information_ExtendRadioValue>("AutoWebSiteModel.FK_Relation_Information_ExtendRadioValue_Information", "Relation_Information_ExtendRadioValue", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendCheckValue_Information", "Relation_Information_ExtendCheckValue")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Information_ExtendCheckValue> Relation_Information_ExtendCheckValue {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Information_ExtendCheckValue>("AutoWebSiteModel.FK_Relation_Information_ExtendCheckValue_Information", "Relation_Information_ExtendCheckValue");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Information_ExtendCheckValue>("AutoWebSiteModel.FK_Relation_Information_ExtendCheckValue_Information", "Relation_Information_ExtendCheckValue", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendDropValue_Information", "Relation_Information_ExtendDropValue")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Information_ExtendDropValue> Relation_Information_ExtendDropValue {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Information_ExtendDropValue>("AutoWebSiteModel.FK_Relation_Information_ExtendDropValue_Information", "Relation_Information_ExtendDropValue");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Information_ExtendDropValue>("AutoWebSiteModel.FK_Relation_Information_ExtendDropValue_Information", "Relation_Information_ExtendDropValue", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendTreeValue_Information", "Relation_Information_ExtendTreeValue")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Information_ExtendTreeValue> Relation_Information_ExtendTreeValue {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Information_ExtendTreeValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTreeValue_Information", "Relation_Information_ExtendTreeValue");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Information_ExtendTreeValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTreeValue_Information", "Relation_Information_ExtendTreeValue", value);
                }
            }
        }
        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="InformationRe")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class InformationRe : EntityObject {
        #region 原始属性

    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> InformationId {
            get {
                return _InformationId;
            }
            set {
                ReportPropertyChanging("InformationId");
                _InformationId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InformationId");
            }
        }
        private global::System.Nullable<int> _InformationId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> UserId {
            get {
                return _UserId;
            }
            set {
                ReportPropertyChanging("UserId");
                _UserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
            }
        }
        private global::System.Nullable<int> _UserId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Contents {
            get {
                return _Contents;
            }
            set {
                ReportPropertyChanging("Contents");
                _Contents = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Contents");
            }
        }
        private string _Contents;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Demo {
            get {
                return _Demo;
            }
            set {
                ReportPropertyChanging("Demo");
                _Demo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Demo");
            }
        }
        private string _Demo;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> Checked {
            get {
                return _Checked;
            }
            set {
                ReportPropertyChanging("Checked");
                _Checked = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Checked");
            }
        }
        private global::System.Nullable<bool> _Checked;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> Locked {
            get {
                return _Locked;
            }
            set {
                ReportPropertyChanging("Locked");
                _Locked = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Locked");
            }
        }
        private global::System.Nullable<bool> _Locked;
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> Xuhao {
            get {
                return _Xuhao;
            }
            set {
                ReportPropertyChanging("Xuhao");
                _Xuhao = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Xuhao");
            }
        }
        private global::System.Nullable<int> _Xuhao;
        #endregion
        #region 导航属性
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_InformationRe_Information", "Information")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public Information Information {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_InformationRe_Information", "Information").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Information>("AutoWebSiteModel.FK_InformationRe_Information", "Information").Value = value;
            }
        }
        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Message")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Message : EntityObject {
        #region 原始属性

    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> FromUserId {
            get {
                return _FromUserId;
            }
            set {
                ReportPropertyChanging("FromUserId");
                _FromUserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FromUserId");
            }
        }
        private global::System.Nullable<int> _FromUserId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> ToUserId {
            get {
                return _ToUserId;
            }
            set {
                ReportPropertyChanging("ToUserId");
                _ToUserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ToUserId");
            }
        }
        private global::System.Nullable<int> _ToUserId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Contents {
            get {
                return _Contents;
            }
            set {
                ReportPropertyChanging("Contents");
                _Contents = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Contents");
            }
        }
        private string _Contents;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> SendTime {
            get {
                return _SendTime;
            }
            set {
                ReportPropertyChanging("SendTime");
                _SendTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SendTime");
            }
        }
        private global::System.Nullable<global::System.DateTime> _SendTime;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> Checked {
            get {
                return _Checked;
            }
            set {
                ReportPropertyChanging("Checked");
                _Checked = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Checked");
            }
        }
        private global::System.Nullable<bool> _Checked;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> Locked {
            get {
                return _Locked;
            }
            set {
                ReportPropertyChanging("Locked");
                _Locked = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Locked");
            }
        }
        private global::System.Nullable<bool> _Locked;
        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Order")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Order : EntityObject {
        #region 原始属性

    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> UserId {
            get {
                return _UserId;
            }
            set {
                ReportPropertyChanging("UserId");
                _UserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
            }
        }
        private global::System.Nullable<int> _UserId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Name {
            get {
                return _Name;
            }
            set {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Address {
            get {
                return _Address;
            }
            set {
                ReportPropertyChanging("Address");
                _Address = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Address");
            }
        }
        private string _Address;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Postcode {
            get {
                return _Postcode;
            }
            set {
                ReportPropertyChanging("Postcode");
                _Postcode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Postcode");
            }
        }
        private string _Postcode;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Tel {
            get {
                return _Tel;
            }
            set {
                ReportPropertyChanging("Tel");
                _Tel = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Tel");
            }
        }
        private string _Tel;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Mobile {
            get {
                return _Mobile;
            }
            set {
                ReportPropertyChanging("Mobile");
                _Mobile = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Mobile");
            }
        }
        private string _Mobile;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> Money {
            get {
                return _Money;
            }
            set {
                ReportPropertyChanging("Money");
                _Money = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Money");
            }
        }
        private global::System.Nullable<decimal> _Money;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> Payed {
            get {
                return _Payed;
            }
            set {
                ReportPropertyChanging("Payed");
                _Payed = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Payed");
            }
        }
        private global::System.Nullable<bool> _Payed;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> Sended {
            get {
                return _Sended;
            }
            set {
                ReportPropertyChanging("Sended");
                _Sended = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Sended");
            }
        }
        private global::System.Nullable<bool> _Sended;
    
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
        #endregion
        #region 导航属性
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_OrderDetail_Order", "OrderDetail")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<OrderDetail> OrderDetail {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OrderDetail>("AutoWebSiteModel.FK_OrderDetail_Order", "OrderDetail");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OrderDetail>("AutoWebSiteModel.FK_OrderDetail_Order", "OrderDetail", value);
                }
            }
        }
        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="OrderDetail")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class OrderDetail : EntityObject {
        #region 原始属性

    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> OrderId {
            get {
                return _OrderId;
            }
            set {
                ReportPropertyChanging("OrderId");
                _OrderId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OrderId");
            }
        }
        private global::System.Nullable<int> _OrderId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> Price {
            get {
                return _Price;
            }
            set {
                ReportPropertyChanging("Price");
                _Price = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Price");
            }
        }
        private global::System.Nullable<decimal> _Price;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> Quantity {
            get {
                return _Quantity;
            }
            set {
                ReportPropertyChanging("Quantity");
                _Quantity = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Quantity");
            }
        }
        private global::System.Nullable<int> _Quantity;
        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="RoleRule")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class RoleRule : EntityObject {
        #region 原始属性

    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> RoleId {
            get {
                return _RoleId;
            }
            set {
                ReportPropertyChanging("RoleId");
                _RoleId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RoleId");
            }
        }
        private global::System.Nullable<int> _RoleId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> TableEnum {
            get {
                return _TableEnum;
            }
            set {
                ReportPropertyChanging("TableEnum");
                _TableEnum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TableEnum");
            }
        }
        private global::System.Nullable<int> _TableEnum;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> RecordId {
            get {
                return _RecordId;
            }
            set {
                ReportPropertyChanging("RecordId");
                _RecordId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RecordId");
            }
        }
        private global::System.Nullable<int> _RecordId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> SelectTo {
            get {
                return _SelectTo;
            }
            set {
                ReportPropertyChanging("SelectTo");
                _SelectTo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SelectTo");
            }
        }
        private global::System.Nullable<bool> _SelectTo;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> InsertTo {
            get {
                return _InsertTo;
            }
            set {
                ReportPropertyChanging("InsertTo");
                _InsertTo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InsertTo");
            }
        }
        private global::System.Nullable<bool> _InsertTo;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> UpdateTo {
            get {
                return _UpdateTo;
            }
            set {
                ReportPropertyChanging("UpdateTo");
                _UpdateTo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdateTo");
            }
        }
        private global::System.Nullable<bool> _UpdateTo;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> DeleteTo {
            get {
                return _DeleteTo;
            }
            set {
                ReportPropertyChanging("DeleteTo");
                _DeleteTo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeleteTo");
            }
        }
        private global::System.Nullable<bool> _DeleteTo;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> CheckTo {
            get {
                return _CheckTo;
            }
            set {
                ReportPropertyChanging("CheckTo");
                _CheckTo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CheckTo");
            }
        }
        private global::System.Nullable<bool> _CheckTo;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> LockTo {
            get {
                return _LockTo;
            }
            set {
                ReportPropertyChanging("LockTo");
                _LockTo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LockTo");
            }
        }
        private global::System.Nullable<bool> _LockTo;
        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Users")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Users : EntityObject {
        #region 原始属性

    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Name {
            get {
                return _Name;
            }
            set {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PasswordHash {
            get {
                return _PasswordHash;
            }
            set {
                ReportPropertyChanging("PasswordHash");
                _PasswordHash = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PasswordHash");
            }
        }
        private string _PasswordHash;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PasswordSalt {
            get {
                return _PasswordSalt;
            }
            set {
                ReportPropertyChanging("PasswordSalt");
                _PasswordSalt = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PasswordSalt");
            }
        }
        private string _PasswordSalt;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MyName {
            get {
                return _MyName;
            }
            set {
                ReportPropertyChanging("MyName");
                _MyName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MyName");
            }
        }
        private string _MyName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> Sex {
            get {
                return _Sex;
            }
            set {
                ReportPropertyChanging("Sex");
                _Sex = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Sex");
            }
        }
        private global::System.Nullable<bool> _Sex;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Tel {
            get {
                return _Tel;
            }
            set {
                ReportPropertyChanging("Tel");
                _Tel = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Tel");
            }
        }
        private string _Tel;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Mobile {
            get {
                return _Mobile;
            }
            set {
                ReportPropertyChanging("Mobile");
                _Mobile = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Mobile");
            }
        }
        private string _Mobile;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string QQ {
            get {
                return _QQ;
            }
            set {
                ReportPropertyChanging("QQ");
                _QQ = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("QQ");
            }
        }
        private string _QQ;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MSN {
            get {
                return _MSN;
            }
            set {
                ReportPropertyChanging("MSN");
                _MSN = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MSN");
            }
        }
        private string _MSN;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Address {
            get {
                return _Address;
            }
            set {
                ReportPropertyChanging("Address");
                _Address = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Address");
            }
        }
        private string _Address;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Postcode {
            get {
                return _Postcode;
            }
            set {
                ReportPropertyChanging("Postcode");
                _Postcode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Postcode");
            }
        }
        private string _Postcode;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Email {
            get {
                return _Email;
            }
            set {
                ReportPropertyChanging("Email");
                _Email = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
            }
        }
        private string _Email;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Head {
            get {
                return _Head;
            }
            set {
                ReportPropertyChanging("Head");
                _Head = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Head");
            }
        }
        private string _Head;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FriendIds {
            get {
                return _FriendIds;
            }
            set {
                ReportPropertyChanging("FriendIds");
                _FriendIds = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FriendIds");
            }
        }
        private string _FriendIds;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> ErrorNum {
            get {
                return _ErrorNum;
            }
            set {
                ReportPropertyChanging("ErrorNum");
                _ErrorNum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ErrorNum");
            }
        }
        private global::System.Nullable<int> _ErrorNum;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> Checked {
            get {
                return _Checked;
            }
            set {
                ReportPropertyChanging("Checked");
                _Checked = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Checked");
            }
        }
        private global::System.Nullable<bool> _Checked;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> Locked {
            get {
                return _Locked;
            }
            set {
                ReportPropertyChanging("Locked");
                _Locked = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Locked");
            }
        }
        private global::System.Nullable<bool> _Locked;
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> LastTime {
            get {
                return _LastTime;
            }
            set {
                ReportPropertyChanging("LastTime");
                _LastTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastTime");
            }
        }
        private global::System.Nullable<global::System.DateTime> _LastTime;
        #endregion
        #region 导航属性
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Role_Users_Users", "Relation_Role_Users")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Relation_Role_Users> Relation_Role_Users {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Role_Users>("AutoWebSiteModel.FK_Relation_Role_Users_Users", "Relation_Role_Users");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Role_Users>("AutoWebSiteModel.FK_Relation_Role_Users_Users", "Relation_Role_Users", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Message_Users", "Message")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Message> Message {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Message>("AutoWebSiteModel.FK_Message_Users", "Message");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Message>("AutoWebSiteModel.FK_Message_Users", "Message", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Message_Users1", "Message")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Message> Message1 {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Message>("AutoWebSiteModel.FK_Message_Users1", "Message");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Message>("AutoWebSiteModel.FK_Message_Users1", "Message", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_UsersLog_Users", "UsersLog")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<UsersLog> UsersLog {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UsersLog>("AutoWebSiteModel.FK_UsersLog_Users", "UsersLog");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UsersLog>("AutoWebSiteModel.FK_UsersLog_Users", "UsersLog", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Order_Users", "Order")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Order> Order {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Order>("AutoWebSiteModel.FK_Order_Users", "Order");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Order>("AutoWebSiteModel.FK_Order_Users", "Order", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Information_Users", "Information")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Information> Information {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Information>("AutoWebSiteModel.FK_Information_Users", "Information");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Information>("AutoWebSiteModel.FK_Information_Users", "Information", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_InformationRe_Users", "InformationRe")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<InformationRe> InformationRe {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InformationRe>("AutoWebSiteModel.FK_InformationRe_Users", "InformationRe");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InformationRe>("AutoWebSiteModel.FK_InformationRe_Users", "InformationRe", value);
                }
            }
        }
        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="UsersLog")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UsersLog : EntityObject {
        #region 原始属性

    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> UserId {
            get {
                return _UserId;
            }
            set {
                ReportPropertyChanging("UserId");
                _UserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
            }
        }
        private global::System.Nullable<int> _UserId;
        #endregion
    }
    #endregion
    
}
