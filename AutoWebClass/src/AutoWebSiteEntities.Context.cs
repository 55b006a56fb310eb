/*
 * Exposes the site database to Entity Framework through an ObjectContext. The assembly-level
 * EdmRelationship attributes declare each foreign-key association between entity types in the
 * AutoWebSiteModel namespace, with the trailing true marking them as foreign-key associations. The
 * context class below offers one ObjectSet per entity set, plus AddTo helpers for a subset of
 * them. A caller builds the context from a connection string, queries through the ObjectSet
 * properties, registers new entities with an AddTo method or an ObjectSet's AddObject, and writes
 * everything with the inherited SaveChanges. Each ObjectSet is created on first access and reused
 * for that context's lifetime, and lazy loading lets navigation properties fetch related rows on
 * first read.
 */
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using AutoWebClass;

[assembly: EdmSchemaAttribute()]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_ExtendAttachmentValue_ExtendAttachment", "ExtendAttachment", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendAttachment), "ExtendAttachmentValue", RelationshipMultiplicity.Many, typeof(ExtendAttachmentValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_ExtendCheckItem_ExtendCheck", "ExtendCheck", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendCheck), "ExtendCheckItem", RelationshipMultiplicity.Many, typeof(ExtendCheckItem), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_ExtendCheckValue_ExtendCheck", "ExtendCheck", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendCheck), "ExtendCheckValue", RelationshipMultiplicity.Many, typeof(ExtendCheckValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_ExtendCheckValue_ExtendCheckItem", "ExtendCheckItem", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendCheckItem), "ExtendCheckValue", RelationshipMultiplicity.Many, typeof(ExtendCheckValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_ExtendDateValue_ExtendDate", "ExtendDate", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendDate), "ExtendDateValue", RelationshipMultiplicity.Many, typeof(ExtendDateValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_ExtendDropItem_ExtendDrop", "ExtendDrop", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendDrop), "ExtendDropItem", RelationshipMultiplicity.Many, typeof(ExtendDropItem), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_ExtendDropValue_ExtendDrop", "ExtendDrop", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendDrop), "ExtendDropValue", RelationshipMultiplicity.Many, typeof(ExtendDropValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_ExtendDropValue_ExtendDropItem", "ExtendDropItem", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendDropItem), "ExtendDropValue", RelationshipMultiplicity.Many, typeof(ExtendDropValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_ExtendIntValue_ExtendInt", "ExtendInt", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendInt), "ExtendIntValue", RelationshipMultiplicity.Many, typeof(ExtendIntValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_ExtendMoneyValue_ExtendMoney", "ExtendMoney", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendMoney), "ExtendMoneyValue", RelationshipMultiplicity.Many, typeof(ExtendMoneyValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_ExtendPictureValue_ExtendPicture", "ExtendPicture", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendPicture), "ExtendPictureValue", RelationshipMultiplicity.Many, typeof(ExtendPictureValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_ExtendRadioItem_ExtendRadio", "ExtendRadio", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendRadio), "ExtendRadioItem", RelationshipMultiplicity.Many, typeof(ExtendRadioItem), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_ExtendRadioValue_ExtendRadio", "ExtendRadio", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendRadio), "ExtendRadioValue", RelationshipMultiplicity.Many, typeof(ExtendRadioValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_ExtendRadioValue_ExtendRadioItem", "ExtendRadioItem", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendRadioItem), "ExtendRadioValue", RelationshipMultiplicity.Many, typeof(ExtendRadioValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_ExtendTextValue_ExtendText", "ExtendText", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendText), "ExtendTextValue", RelationshipMultiplicity.Many, typeof(ExtendTextValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_ExtendTextareaValue_ExtendTextarea", "ExtendTextarea", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendTextarea), "ExtendTextareaValue", RelationshipMultiplicity.Many, typeof(ExtendTextareaValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_ExtendTreeItem_ExtendTree", "ExtendTree", RelationshipMultiplicity.One, typeof(ExtendTree), "ExtendTreeItem", RelationshipMultiplicity.Many, typeof(ExtendTreeItem), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_ExtendTreeItem_ExtendTreeItem", "ExtendTreeItem", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendTreeItem), "ExtendTreeItem1", RelationshipMultiplicity.Many, typeof(ExtendTreeItem), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_ExtendTreeValue_ExtendTree", "ExtendTree", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendTree), "ExtendTreeValue", RelationshipMultiplicity.Many, typeof(ExtendTreeValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_ExtendTreeValue_ExtendTreeItem", "ExtendTreeItem", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendTreeItem), "ExtendTreeValue", RelationshipMultiplicity.Many, typeof(ExtendTreeValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_InformationRe_Information", "Information", RelationshipMultiplicity.ZeroOrOne, typeof(Information), "InformationRe", RelationshipMultiplicity.Many, typeof(InformationRe), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_InformationRe_Users", "Users", RelationshipMultiplicity.ZeroOrOne, typeof(Users), "InformationRe", RelationshipMultiplicity.Many, typeof(InformationRe), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Information_Administrator", "Administrator", RelationshipMultiplicity.ZeroOrOne, typeof(Administrator), "Information", RelationshipMultiplicity.Many, typeof(Information), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Information_Channel", "Channel", RelationshipMultiplicity.ZeroOrOne, typeof(Channel), "Information", RelationshipMultiplicity.Many, typeof(Information), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Information_Users", "Users", RelationshipMultiplicity.ZeroOrOne, typeof(Users), "Information", RelationshipMultiplicity.Many, typeof(Information), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Message_Users", "Users", RelationshipMultiplicity.ZeroOrOne, typeof(Users), "Message", RelationshipMultiplicity.Many, typeof(Message), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Message_Users1", "Users", RelationshipMultiplicity.ZeroOrOne, typeof(Users), "Message", RelationshipMultiplicity.Many, typeof(Message), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_OrderDetail_Order", "Order", RelationshipMultiplicity.ZeroOrOne, typeof(Order), "OrderDetail", RelationshipMultiplicity.Many, typeof(OrderDetail), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Order_Users", "Users", RelationshipMultiplicity.ZeroOrOne, typeof(Users), "Order", RelationshipMultiplicity.Many, typeof(Order), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendAttachment_Channel", "Channel", RelationshipMultiplicity.ZeroOrOne, typeof(Channel), "Relation_Channel_ExtendAttachment", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendAttachment), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendAttachment_ExtendAttachment", "ExtendAttachment", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendAttachment), "Relation_Channel_ExtendAttachment", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendAttachment), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendCheck_Channel", "Channel", RelationshipMultiplicity.ZeroOrOne, typeof(Channel), "Relation_Channel_ExtendCheck", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendCheck), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendCheck_ExtendCheck", "ExtendCheck", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendCheck), "Relation_Channel_ExtendCheck", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendCheck), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendDate_Channel", "Channel", RelationshipMultiplicity.ZeroOrOne, typeof(Channel), "Relation_Channel_ExtendDate", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendDate), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendDate_ExtendDate", "ExtendDate", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendDate), "Relation_Channel_ExtendDate", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendDate), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendDrop_Channel", "Channel", RelationshipMultiplicity.ZeroOrOne, typeof(Channel), "Relation_Channel_ExtendDrop", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendDrop), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendDrop_ExtendDrop", "ExtendDrop", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendDrop), "Relation_Channel_ExtendDrop", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendDrop), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendInt_Channel", "Channel", RelationshipMultiplicity.ZeroOrOne, typeof(Channel), "Relation_Channel_ExtendInt", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendInt), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendInt_ExtendInt", "ExtendInt", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendInt), "Relation_Channel_ExtendInt", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendInt), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendMoney_Channel", "Channel", RelationshipMultiplicity.ZeroOrOne, typeof(Channel), "Relation_Channel_ExtendMoney", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendMoney), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendMoney_ExtendMoney", "ExtendMoney", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendMoney), "Relation_Channel_ExtendMoney", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendMoney), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendPicture_Channel", "Channel", RelationshipMultiplicity.ZeroOrOne, typeof(Channel), "Relation_Channel_ExtendPicture", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendPicture), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendPicture_ExtendPicture", "ExtendPicture", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendPicture), "Relation_Channel_ExtendPicture", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendPicture), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendRadio_Channel", "Channel", RelationshipMultiplicity.ZeroOrOne, typeof(Channel), "Relation_Channel_ExtendRadio", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendRadio), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendRadio_ExtendRadio", "ExtendRadio", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendRadio), "Relation_Channel_ExtendRadio", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendRadio), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendText_Channel", "Channel", RelationshipMultiplicity.ZeroOrOne, typeof(Channel), "Relation_Channel_ExtendText", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendText), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendText_ExtendText", "ExtendText", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendText), "Relation_Channel_ExtendText", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendText), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendTextarea_Channel", "Channel", RelationshipMultiplicity.ZeroOrOne, typeof(Channel), "Relation_Channel_ExtendTextarea", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendTextarea), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendTextarea_ExtendTextarea", "ExtendTextarea", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendTextarea), "Relation_Channel_ExtendTextarea", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendTextarea), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendTree_Channel", "Channel", RelationshipMultiplicity.ZeroOrOne, typeof(Channel), "Relation_Channel_ExtendTree", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendTree), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendTree_ExtendTree", "ExtendTree", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendTree), "Relation_Channel_ExtendTree", RelationshipMultiplicity.Many, typeof(Relation_Channel_ExtendTree), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendAttachmentValue_ExtendAttachmentValue", "ExtendAttachmentValue", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendAttachmentValue), "Relation_Information_ExtendAttachmentValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendAttachmentValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendAttachmentValue_Information", "Information", RelationshipMultiplicity.ZeroOrOne, typeof(Information), "Relation_Information_ExtendAttachmentValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendAttachmentValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendCheckValue_ExtendCheckValue", "ExtendCheckValue", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendCheckValue), "Relation_Information_ExtendCheckValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendCheckValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendCheckValue_Information", "Information", RelationshipMultiplicity.ZeroOrOne, typeof(Information), "Relation_Information_ExtendCheckValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendCheckValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendDateValue_ExtendDateValue", "ExtendDateValue", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendDateValue), "Relation_Information_ExtendDateValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendDateValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendDateValue_Information", "Information", RelationshipMultiplicity.ZeroOrOne, typeof(Information), "Relation_Information_ExtendDateValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendDateValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendDropValue_ExtendDropValue", "ExtendDropValue", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendDropValue), "Relation_Information_ExtendDropValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendDropValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendDropValue_Information", "Information", RelationshipMultiplicity.ZeroOrOne, typeof(Information), "Relation_Information_ExtendDropValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendDropValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendIntValue_ExtendIntValue", "ExtendIntValue", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendIntValue), "Relation_Information_ExtendIntValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendIntValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendIntValue_Information", "Information", RelationshipMultiplicity.ZeroOrOne, typeof(Information), "Relation_Information_ExtendIntValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendIntValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendMoneyValue_ExtendMoneyValue", "ExtendMoneyValue", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendMoneyValue), "Relation_Information_ExtendMoneyValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendMoneyValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendMoneyValue_Information", "Information", RelationshipMultiplicity.ZeroOrOne, typeof(Information), "Relation_Information_ExtendMoneyValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendMoneyValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendPictureValue_ExtendPictureValue", "ExtendPictureValue", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendPictureValue), "Relation_Information_ExtendPictureValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendPictureValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendPictureValue_Information", "Information", RelationshipMultiplicity.ZeroOrOne, typeof(Information), "Relation_Information_ExtendPictureValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendPictureValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendRadioValue_ExtendRadioValue", "ExtendRadioValue", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendRadioValue), "Relation_Information_ExtendRadioValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendRadioValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendRadioValue_Information", "Information", RelationshipMultiplicity.ZeroOrOne, typeof(Information), "Relation_Information_ExtendRadioValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendRadioValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendTextValueId_ExtendTextValue", "ExtendTextValue", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendTextValue), "Relation_Information_ExtendTextValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendTextValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendTextValueId_Information", "Information", RelationshipMultiplicity.ZeroOrOne, typeof(Information), "Relation_Information_ExtendTextValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendTextValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendTextareaValue_ExtendTextareaValue", "ExtendTextareaValue", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendTextareaValue), "Relation_Information_ExtendTextareaValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendTextareaValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendTextareaValue_Information", "Information", RelationshipMultiplicity.ZeroOrOne, typeof(Information), "Relation_Information_ExtendTextareaValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendTextareaValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendTreeValue_ExtendTreeValue", "ExtendTreeValue", RelationshipMultiplicity.ZeroOrOne, typeof(ExtendTreeValue), "Relation_Information_ExtendTreeValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendTreeValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendTreeValue_Information", "Information", RelationshipMultiplicity.ZeroOrOne, typeof(Information), "Relation_Information_ExtendTreeValue", RelationshipMultiplicity.Many, typeof(Relation_Information_ExtendTreeValue), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Role_Administrator_Administrator", "Administrator", RelationshipMultiplicity.ZeroOrOne, typeof(Administrator), "Relation_Role_Administrator", RelationshipMultiplicity.Many, typeof(Relation_Role_Administrator), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Role_Administrator_Role", "Role", RelationshipMultiplicity.ZeroOrOne, typeof(Role), "Relation_Role_Administrator", RelationshipMultiplicity.Many, typeof(Relation_Role_Administrator), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Role_Users_Role", "Role", RelationshipMultiplicity.ZeroOrOne, typeof(Role), "Relation_Role_Users", RelationshipMultiplicity.Many, typeof(Relation_Role_Users), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_Relation_Role_Users_Users", "Users", RelationshipMultiplicity.ZeroOrOne, typeof(Users), "Relation_Role_Users", RelationshipMultiplicity.Many, typeof(Relation_Role_Users), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_RoleRule_Role", "Role", RelationshipMultiplicity.ZeroOrOne, typeof(Role), "RoleRule", RelationshipMultiplicity.Many, typeof(RoleRule), true)]
[assembly: EdmRelationshipAttribute("AutoWebSiteModel", "FK_UsersLog_Users", "Users", RelationshipMultiplicity.ZeroOrOne, typeof(Users), "UsersLog", RelationshipMultiplicity.Many, typeof(UsersLog), true)]

namespace AutoWebClass {
    /// <summary>
    /// 网站数据上下文：每个实体类型一个同名的 ObjectSet，容器名 AutoWebSiteEntities。
    /// </summary>
    public partial class AutoWebSiteEntities : ObjectContext {
        /// <summary>
        /// Passes "AutoWebSiteEntities" as the default container name, which is what lets the bare
        /// entity set names below, such as "Channel", resolve to AutoWebSiteEntities.Channel. The
        /// name must match the entity container in the model metadata that the connection string
        /// points to. ObjectContext accepts either a full EntityClient connection string or a name=
        /// reference to a configuration entry.
        /// </summary>
        public AutoWebSiteEntities(string connectionString) : base(connectionString, "AutoWebSiteEntities") {
            // With lazy loading on, the first read of an unloaded navigation property backed by
            // one of the associations above issues its own query through this context. That read
            // therefore has to happen before the context is disposed. With this set to false, such
            // properties stay empty or null unless the caller loads them explicitly with Include
            // or Load.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        #region ObjectSet 属性
        /// <summary>
        /// On the first read, the getter builds the ObjectSet through CreateObjectSet with the
        /// entity set name and stores it in the backing field; every later read on the same context
        /// returns that cached instance, and every property in this region follows the same
        /// pattern. CreateObjectSet fails if the string does not name an entity set of this type.
        /// Administrator rows are referenced by Information and by Relation_Role_Administrator.
        /// </summary>
        public ObjectSet<Administrator> Administrator { get { return _Administrator ?? (_Administrator = CreateObjectSet<Administrator>("Administrator")); } }
        /// <summary>
        /// Stays null until Administrator is first read and is never reset, so the cached set lives
        /// exactly as long as this context.
        /// </summary>
        private ObjectSet<Administrator> _Administrator;
        /// <summary>
        /// None of the associations declared in this file involves the three advertisement entity
        /// types, so their sets are queried on their own, with no related rows for lazy loading to
        /// pull in.
        /// </summary>
        public ObjectSet<AdvertisementImage> AdvertisementImage { get { return _AdvertisementImage ?? (_AdvertisementImage = CreateObjectSet<AdvertisementImage>("AdvertisementImage")); } }
        private ObjectSet<AdvertisementImage> _AdvertisementImage;
        /// <summary>
        /// Created and cached on first read like the other sets. Of these three advertisement sets,
        /// only AdvertisementImage, AdvertisementVideo and AdvertisementWord are reachable, each
        /// through its own property.
        /// </summary>
        public ObjectSet<AdvertisementVideo> AdvertisementVideo { get { return _AdvertisementVideo ?? (_AdvertisementVideo = CreateObjectSet<AdvertisementVideo>("AdvertisementVideo")); } }
        private ObjectSet<AdvertisementVideo> _AdvertisementVideo;
        public ObjectSet<AdvertisementWord> AdvertisementWord { get { return _AdvertisementWord ?? (_AdvertisementWord = CreateObjectSet<AdvertisementWord>("AdvertisementWord")); } }
        private ObjectSet<AdvertisementWord> _AdvertisementWord;
        /// <summary>
        /// Channel is the anchor for custom fields. Each Relation_Channel_* link set ties a channel
        /// to one field definition of a given kind, and Information rows point at their channel
        /// through FK_Information_Channel, whose channel end is zero-or-one, so an Information row
        /// may have no channel.
        /// </summary>
        public ObjectSet<Channel> Channel { get { return _Channel ?? (_Channel = CreateObjectSet<Channel>("Channel")); } }
        private ObjectSet<Channel> _Channel;
        /// <summary>
        /// Config takes part in none of the declared associations and has no AddTo helper below, so
        /// new rows can be added with Config.AddObject on this set.
        /// </summary>
        public ObjectSet<Config> Config { get { return _Config ?? (_Config = CreateObjectSet<Config>("Config")); } }
        private ObjectSet<Config> _Config;
        /// <summary>
        /// ExtendAttachment holds attachment field definitions. The values entered for such a field
        /// live in ExtendAttachmentValue, which references its definition through
        /// FK_ExtendAttachmentValue_ExtendAttachment; the definition end is zero-or-one, so a value
        /// row may exist with no definition.
        /// </summary>
        public ObjectSet<ExtendAttachment> ExtendAttachment { get { return _ExtendAttachment ?? (_ExtendAttachment = CreateObjectSet<ExtendAttachment>("ExtendAttachment")); } }
        private ObjectSet<ExtendAttachment> _ExtendAttachment;
        /// <summary>
        /// An attachment value reaches its Information row only through the
        /// Relation_Information_ExtendAttachmentValue link set, never through a direct key. New
        /// values can be added with this set's AddObject.
        /// </summary>
        public ObjectSet<ExtendAttachmentValue> ExtendAttachmentValue { get { return _ExtendAttachmentValue ?? (_ExtendAttachmentValue = CreateObjectSet<ExtendAttachmentValue>("ExtendAttachmentValue")); } }
        private ObjectSet<ExtendAttachmentValue> _ExtendAttachmentValue;
        /// <summary>
        /// A check-box definition owns a list of ExtendCheckItem options. ExtendCheckValue rows
        /// reference both the definition and a chosen item, so each value knows its field as well
        /// as its option.
        /// </summary>
        public ObjectSet<ExtendCheck> ExtendCheck { get { return _ExtendCheck ?? (_ExtendCheck = CreateObjectSet<ExtendCheck>("ExtendCheck")); } }
        private ObjectSet<ExtendCheck> _ExtendCheck;
        /// <summary>
        /// Each option belongs to at most one ExtendCheck through FK_ExtendCheckItem_ExtendCheck,
        /// and is referenced by the values that selected it through
        /// FK_ExtendCheckValue_ExtendCheckItem.
        /// </summary>
        public ObjectSet<ExtendCheckItem> ExtendCheckItem { get { return _ExtendCheckItem ?? (_ExtendCheckItem = CreateObjectSet<ExtendCheckItem>("ExtendCheckItem")); } }
        private ObjectSet<ExtendCheckItem> _ExtendCheckItem;
        /// <summary>
        /// A check value carries two separate foreign keys, one to the definition and one to the
        /// item. The associations declare each key on its own and do not require the item to belong
        /// to that same definition, so code that creates a value should set the pair consistently.
        /// </summary>
        public ObjectSet<ExtendCheckValue> ExtendCheckValue { get { return _ExtendCheckValue ?? (_ExtendCheckValue = CreateObjectSet<ExtendCheckValue>("ExtendCheckValue")); } }
        private ObjectSet<ExtendCheckValue> _ExtendCheckValue;
        /// <summary>
        /// Date fields have no option list; each ExtendDateValue points straight at its ExtendDate
        /// through FK_ExtendDateValue_ExtendDate.
        /// </summary>
        public ObjectSet<ExtendDate> ExtendDate { get { return _ExtendDate ?? (_ExtendDate = CreateObjectSet<ExtendDate>("ExtendDate")); } }
        private ObjectSet<ExtendDate> _ExtendDate;
        /// <summary>
        /// A date value reaches Information through Relation_Information_ExtendDateValue. Like the
        /// other value sets, it has no AddTo helper here.
        /// </summary>
        public ObjectSet<ExtendDateValue> ExtendDateValue { get { return _ExtendDateValue ?? (_ExtendDateValue = CreateObjectSet<ExtendDateValue>("ExtendDateValue")); } }
        private ObjectSet<ExtendDateValue> _ExtendDateValue;
        /// <summary>
        /// Drop-down fields follow the same definition, item and value shape as check boxes:
        /// ExtendDropItem lists the options, and ExtendDropValue records a pick.
        /// </summary>
        public ObjectSet<ExtendDrop> ExtendDrop { get { return _ExtendDrop ?? (_ExtendDrop = CreateObjectSet<ExtendDrop>("ExtendDrop")); } }
        private ObjectSet<ExtendDrop> _ExtendDrop;
        /// <summary>
        /// Each option belongs to at most one ExtendDrop through FK_ExtendDropItem_ExtendDrop, and
        /// is added through AddToExtendDropItem.
        /// </summary>
        public ObjectSet<ExtendDropItem> ExtendDropItem { get { return _ExtendDropItem ?? (_ExtendDropItem = CreateObjectSet<ExtendDropItem>("ExtendDropItem")); } }
        private ObjectSet<ExtendDropItem> _ExtendDropItem;
        /// <summary>
        /// A drop-down value references both ExtendDrop and ExtendDropItem through two zero-or-one
        /// associations, so either key may be null.
        /// </summary>
        public ObjectSet<ExtendDropValue> ExtendDropValue { get { return _ExtendDropValue ?? (_ExtendDropValue = CreateObjectSet<ExtendDropValue>("ExtendDropValue")); } }
        private ObjectSet<ExtendDropValue> _ExtendDropValue;
        /// <summary>
        /// Integer fields have no option list; ExtendIntValue references ExtendInt through
        /// FK_ExtendIntValue_ExtendInt.
        /// </summary>
        public ObjectSet<ExtendInt> ExtendInt { get { return _ExtendInt ?? (_ExtendInt = CreateObjectSet<ExtendInt>("ExtendInt")); } }
        private ObjectSet<ExtendInt> _ExtendInt;
        /// <summary>
        /// An integer value reaches Information through Relation_Information_ExtendIntValue, not
        /// through a key of its own.
        /// </summary>
        public ObjectSet<ExtendIntValue> ExtendIntValue { get { return _ExtendIntValue ?? (_ExtendIntValue = CreateObjectSet<ExtendIntValue>("ExtendIntValue")); } }
        private ObjectSet<ExtendIntValue> _ExtendIntValue;
        /// <summary>
        /// Money fields are plain definitions; their values are stored in ExtendMoneyValue through
        /// FK_ExtendMoneyValue_ExtendMoney.
        /// </summary>
        public ObjectSet<ExtendMoney> ExtendMoney { get { return _ExtendMoney ?? (_ExtendMoney = CreateObjectSet<ExtendMoney>("ExtendMoney")); } }
        private ObjectSet<ExtendMoney> _ExtendMoney;
        /// <summary>
        /// A money value is tied to Information through Relation_Information_ExtendMoneyValue.
        /// </summary>
        public ObjectSet<ExtendMoneyValue> ExtendMoneyValue { get { return _ExtendMoneyValue ?? (_ExtendMoneyValue = CreateObjectSet<ExtendMoneyValue>("ExtendMoneyValue")); } }
        private ObjectSet<ExtendMoneyValue> _ExtendMoneyValue;
        /// <summary>
        /// Picture field definitions; ExtendPictureValue rows point back at them through
        /// FK_ExtendPictureValue_ExtendPicture.
        /// </summary>
        public ObjectSet<ExtendPicture> ExtendPicture { get { return _ExtendPicture ?? (_ExtendPicture = CreateObjectSet<ExtendPicture>("ExtendPicture")); } }
        private ObjectSet<ExtendPicture> _ExtendPicture;
        /// <summary>
        /// A picture value is tied to Information through Relation_Information_ExtendPictureValue.
        /// </summary>
        public ObjectSet<ExtendPictureValue> ExtendPictureValue { get { return _ExtendPictureValue ?? (_ExtendPictureValue = CreateObjectSet<ExtendPictureValue>("ExtendPictureValue")); } }
        private ObjectSet<ExtendPictureValue> _ExtendPictureValue;
        /// <summary>
        /// Radio fields repeat the check-box shape: ExtendRadioItem holds the options, and
        /// ExtendRadioValue references both the field and the chosen option.
        /// </summary>
        public ObjectSet<ExtendRadio> ExtendRadio { get { return _ExtendRadio ?? (_ExtendRadio = CreateObjectSet<ExtendRadio>("ExtendRadio")); } }
        private ObjectSet<ExtendRadio> _ExtendRadio;
        /// <summary>
        /// Each radio option belongs to at most one ExtendRadio through
        /// FK_ExtendRadioItem_ExtendRadio.
        /// </summary>
        public ObjectSet<ExtendRadioItem> ExtendRadioItem { get { return _ExtendRadioItem ?? (_ExtendRadioItem = CreateObjectSet<ExtendRadioItem>("ExtendRadioItem")); } }
        private ObjectSet<ExtendRadioItem> _ExtendRadioItem;
        /// <summary>
        /// A radio value has separate zero-or-one keys to ExtendRadio and to ExtendRadioItem, and
        /// reaches Information through Relation_Information_ExtendRadioValue.
        /// </summary>
        public ObjectSet<ExtendRadioValue> ExtendRadioValue { get { return _ExtendRadioValue ?? (_ExtendRadioValue = CreateObjectSet<ExtendRadioValue>("ExtendRadioValue")); } }
        private ObjectSet<ExtendRadioValue> _ExtendRadioValue;
        /// <summary>
        /// Single-line text field definitions; ExtendTextValue references them through
        /// FK_ExtendTextValue_ExtendText.
        /// </summary>
        public ObjectSet<ExtendText> ExtendText { get { return _ExtendText ?? (_ExtendText = CreateObjectSet<ExtendText>("ExtendText")); } }
        private ObjectSet<ExtendText> _ExtendText;
        /// <summary>
        /// A text value is tied to Information through Relation_Information_ExtendTextValue, whose
        /// associations use a differently spelled name (noted on that set below).
        /// </summary>
        public ObjectSet<ExtendTextValue> ExtendTextValue { get { return _ExtendTextValue ?? (_ExtendTextValue = CreateObjectSet<ExtendTextValue>("ExtendTextValue")); } }
        private ObjectSet<ExtendTextValue> _ExtendTextValue;
        /// <summary>
        /// Multi-line text field definitions, paired with ExtendTextareaValue through
        /// FK_ExtendTextareaValue_ExtendTextarea.
        /// </summary>
        public ObjectSet<ExtendTextarea> ExtendTextarea { get { return _ExtendTextarea ?? (_ExtendTextarea = CreateObjectSet<ExtendTextarea>("ExtendTextarea")); } }
        private ObjectSet<ExtendTextarea> _ExtendTextarea;
        /// <summary>
        /// A textarea value is tied to Information through
        /// Relation_Information_ExtendTextareaValue.
        /// </summary>
        public ObjectSet<ExtendTextareaValue> ExtendTextareaValue { get { return _ExtendTextareaValue ?? (_ExtendTextareaValue = CreateObjectSet<ExtendTextareaValue>("ExtendTextareaValue")); } }
        private ObjectSet<ExtendTextareaValue> _ExtendTextareaValue;
        /// <summary>
        /// ExtendTree is the one end in this file declared with multiplicity One, in
        /// FK_ExtendTreeItem_ExtendTree. Every ExtendTreeItem must therefore belong to exactly one
        /// tree, and an item saved without its tree breaks that association.
        /// </summary>
        public ObjectSet<ExtendTree> ExtendTree { get { return _ExtendTree ?? (_ExtendTree = CreateObjectSet<ExtendTree>("ExtendTree")); } }
        private ObjectSet<ExtendTree> _ExtendTree;
        /// <summary>
        /// Items form a hierarchy through the self-association FK_ExtendTreeItem_ExtendTreeItem.
        /// The ExtendTreeItem end is zero-or-one and acts as the parent, so a root item has none;
        /// ExtendTreeItem1 is the role name for the many child items under that parent.
        /// </summary>
        public ObjectSet<ExtendTreeItem> ExtendTreeItem { get { return _ExtendTreeItem ?? (_ExtendTreeItem = CreateObjectSet<ExtendTreeItem>("ExtendTreeItem")); } }
        private ObjectSet<ExtendTreeItem> _ExtendTreeItem;
        /// <summary>
        /// A tree value references both ExtendTree and the chosen ExtendTreeItem, and reaches
        /// Information through Relation_Information_ExtendTreeValue.
        /// </summary>
        public ObjectSet<ExtendTreeValue> ExtendTreeValue { get { return _ExtendTreeValue ?? (_ExtendTreeValue = CreateObjectSet<ExtendTreeValue>("ExtendTreeValue")); } }
        private ObjectSet<ExtendTreeValue> _ExtendTreeValue;
        /// <summary>
        /// GetPasswordCheckCode takes part in none of the declared associations, so rows are read
        /// and matched only by their own columns. New rows go in through AddToGetPasswordCheckCode.
        /// </summary>
        public ObjectSet<GetPasswordCheckCode> GetPasswordCheckCode { get { return _GetPasswordCheckCode ?? (_GetPasswordCheckCode = CreateObjectSet<GetPasswordCheckCode>("GetPasswordCheckCode")); } }
        private ObjectSet<GetPasswordCheckCode> _GetPasswordCheckCode;
        /// <summary>
        /// Information has zero-or-one links to a Channel, an Administrator and a Users row, so any
        /// of them can be absent. Its replies sit in InformationRe, and its custom field values
        /// hang off it through the Relation_Information_*Value link sets, one per field kind.
        /// </summary>
        public ObjectSet<Information> Information { get { return _Information ?? (_Information = CreateObjectSet<Information>("Information")); } }
        private ObjectSet<Information> _Information;
        /// <summary>
        /// A reply has zero-or-one keys to the Information it answers and to the Users row that
        /// wrote it.
        /// </summary>
        public ObjectSet<InformationRe> InformationRe { get { return _InformationRe ?? (_InformationRe = CreateObjectSet<InformationRe>("InformationRe")); } }
        private ObjectSet<InformationRe> _InformationRe;
        /// <summary>
        /// Message has two separate associations to Users, FK_Message_Users and FK_Message_Users1,
        /// so each message carries two distinct user keys that can differ.
        /// </summary>
        public ObjectSet<Message> Message { get { return _Message ?? (_Message = CreateObjectSet<Message>("Message")); } }
        private ObjectSet<Message> _Message;
        /// <summary>
        /// An order belongs to at most one Users row through FK_Order_Users and owns its
        /// OrderDetail lines. Neither set has an AddTo helper, so new rows can be added with
        /// AddObject on these sets.
        /// </summary>
        public ObjectSet<Order> Order { get { return _Order ?? (_Order = CreateObjectSet<Order>("Order")); } }
        private ObjectSet<Order> _Order;
        /// <summary>
        /// Each detail line points at its Order through FK_OrderDetail_Order.
        /// </summary>
        public ObjectSet<OrderDetail> OrderDetail { get { return _OrderDetail ?? (_OrderDetail = CreateObjectSet<OrderDetail>("OrderDetail")); } }
        private ObjectSet<OrderDetail> _OrderDetail;
        /// <summary>
        /// A link row between Channel and ExtendAttachment. Both foreign keys are zero-or-one on
        /// the row, and both parents can have many rows, which gives a many-to-many mapping between
        /// channels and attachment fields.
        /// </summary>
        public ObjectSet<Relation_Channel_ExtendAttachment> Relation_Channel_ExtendAttachment { get { return _Relation_Channel_ExtendAttachment ?? (_Relation_Channel_ExtendAttachment = CreateObjectSet<Relation_Channel_ExtendAttachment>("Relation_Channel_ExtendAttachment")); } }
        private ObjectSet<Relation_Channel_ExtendAttachment> _Relation_Channel_ExtendAttachment;
        /// <summary>
        /// The same channel-to-definition link, here for check-box fields.
        /// </summary>
        public ObjectSet<Relation_Channel_ExtendCheck> Relation_Channel_ExtendCheck { get { return _Relation_Channel_ExtendCheck ?? (_Relation_Channel_ExtendCheck = CreateObjectSet<Relation_Channel_ExtendCheck>("Relation_Channel_ExtendCheck")); } }
        private ObjectSet<Relation_Channel_ExtendCheck> _Relation_Channel_ExtendCheck;
        /// <summary>
        /// The channel link for date fields.
        /// </summary>
        public ObjectSet<Relation_Channel_ExtendDate> Relation_Channel_ExtendDate { get { return _Relation_Channel_ExtendDate ?? (_Relation_Channel_ExtendDate = CreateObjectSet<Relation_Channel_ExtendDate>("Relation_Channel_ExtendDate")); } }
        private ObjectSet<Relation_Channel_ExtendDate> _Relation_Channel_ExtendDate;
        /// <summary>
        /// The channel link for drop-down fields. The options come with the ExtendDrop definition,
        /// not with the link row.
        /// </summary>
        public ObjectSet<Relation_Channel_ExtendDrop> Relation_Channel_ExtendDrop { get { return _Relation_Channel_ExtendDrop ?? (_Relation_Channel_ExtendDrop = CreateObjectSet<Relation_Channel_ExtendDrop>("Relation_Channel_ExtendDrop")); } }
        private ObjectSet<Relation_Channel_ExtendDrop> _Relation_Channel_ExtendDrop;
        /// <summary>
        /// The channel link for integer fields.
        /// </summary>
        public ObjectSet<Relation_Channel_ExtendInt> Relation_Channel_ExtendInt { get { return _Relation_Channel_ExtendInt ?? (_Relation_Channel_ExtendInt = CreateObjectSet<Relation_Channel_ExtendInt>("Relation_Channel_ExtendInt")); } }
        private ObjectSet<Relation_Channel_ExtendInt> _Relation_Channel_ExtendInt;
        /// <summary>
        /// The channel link for money fields.
        /// </summary>
        public ObjectSet<Relation_Channel_ExtendMoney> Relation_Channel_ExtendMoney { get { return _Relation_Channel_ExtendMoney ?? (_Relation_Channel_ExtendMoney = CreateObjectSet<Relation_Channel_ExtendMoney>("Relation_Channel_ExtendMoney")); } }
        private ObjectSet<Relation_Channel_ExtendMoney> _Relation_Channel_ExtendMoney;
        /// <summary>
        /// The channel link for picture fields.
        /// </summary>
        public ObjectSet<Relation_Channel_ExtendPicture> Relation_Channel_ExtendPicture { get { return _Relation_Channel_ExtendPicture ?? (_Relation_Channel_ExtendPicture = CreateObjectSet<Relation_Channel_ExtendPicture>("Relation_Channel_ExtendPicture")); } }
        private ObjectSet<Relation_Channel_ExtendPicture> _Relation_Channel_ExtendPicture;
        /// <summary>
        /// The channel link for radio fields.
        /// </summary>
        public ObjectSet<Relation_Channel_ExtendRadio> Relation_Channel_ExtendRadio { get { return _Relation_Channel_ExtendRadio ?? (_Relation_Channel_ExtendRadio = CreateObjectSet<Relation_Channel_ExtendRadio>("Relation_Channel_ExtendRadio")); } }
        private ObjectSet<Relation_Channel_ExtendRadio> _Relation_Channel_ExtendRadio;
        /// <summary>
        /// The channel link for single-line text fields.
        /// </summary>
        public ObjectSet<Relation_Channel_ExtendText> Relation_Channel_ExtendText { get { return _Relation_Channel_ExtendText ?? (_Relation_Channel_ExtendText = CreateObjectSet<Relation_Channel_ExtendText>("Relation_Channel_ExtendText")); } }
        private ObjectSet<Relation_Channel_ExtendText> _Relation_Channel_ExtendText;
        /// <summary>
        /// The channel link for textarea fields.
        /// </summary>
        public ObjectSet<Relation_Channel_ExtendTextarea> Relation_Channel_ExtendTextarea { get { return _Relation_Channel_ExtendTextarea ?? (_Relation_Channel_ExtendTextarea = CreateObjectSet<Relation_Channel_ExtendTextarea>("Relation_Channel_ExtendTextarea")); } }
        private ObjectSet<Relation_Channel_ExtendTextarea> _Relation_Channel_ExtendTextarea;
        /// <summary>
        /// The channel link for tree fields. The whole item hierarchy is reached through the linked
        /// ExtendTree.
        /// </summary>
        public ObjectSet<Relation_Channel_ExtendTree> Relation_Channel_ExtendTree { get { return _Relation_Channel_ExtendTree ?? (_Relation_Channel_ExtendTree = CreateObjectSet<Relation_Channel_ExtendTree>("Relation_Channel_ExtendTree")); } }
        private ObjectSet<Relation_Channel_ExtendTree> _Relation_Channel_ExtendTree;
        /// <summary>
        /// A link row between an Information and one attachment value. Both keys are zero-or-one,
        /// and both parents can have many rows, so a single value row could be shared by several
        /// Information rows.
        /// </summary>
        public ObjectSet<Relation_Information_ExtendAttachmentValue> Relation_Information_ExtendAttachmentValue { get { return _Relation_Information_ExtendAttachmentValue ?? (_Relation_Information_ExtendAttachmentValue = CreateObjectSet<Relation_Information_ExtendAttachmentValue>("Relation_Information_ExtendAttachmentValue")); } }
        private ObjectSet<Relation_Information_ExtendAttachmentValue> _Relation_Information_ExtendAttachmentValue;
        /// <summary>
        /// Links Information to check-box values. A multi-choice answer becomes several value rows,
        /// each with its own link row.
        /// </summary>
        public ObjectSet<Relation_Information_ExtendCheckValue> Relation_Information_ExtendCheckValue { get { return _Relation_Information_ExtendCheckValue ?? (_Relation_Information_ExtendCheckValue = CreateObjectSet<Relation_Information_ExtendCheckValue>("Relation_Information_ExtendCheckValue")); } }
        private ObjectSet<Relation_Information_ExtendCheckValue> _Relation_Information_ExtendCheckValue;
        /// <summary>
        /// Links Information to date values.
        /// </summary>
        public ObjectSet<Relation_Information_ExtendDateValue> Relation_Information_ExtendDateValue { get { return _Relation_Information_ExtendDateValue ?? (_Relation_Information_ExtendDateValue = CreateObjectSet<Relation_Information_ExtendDateValue>("Relation_Information_ExtendDateValue")); } }
        private ObjectSet<Relation_Information_ExtendDateValue> _Relation_Information_ExtendDateValue;
        /// <summary>
        /// Links Information to drop-down values.
        /// </summary>
        public ObjectSet<Relation_Information_ExtendDropValue> Relation_Information_ExtendDropValue { get { return _Relation_Information_ExtendDropValue ?? (_Relation_Information_ExtendDropValue = CreateObjectSet<Relation_Information_ExtendDropValue>("Relation_Information_ExtendDropValue")); } }
        private ObjectSet<Relation_Information_ExtendDropValue> _Relation_Information_ExtendDropValue;
        /// <summary>
        /// Links Information to integer values.
        /// </summary>
        public ObjectSet<Relation_Information_ExtendIntValue> Relation_Information_ExtendIntValue { get { return _Relation_Information_ExtendIntValue ?? (_Relation_Information_ExtendIntValue = CreateObjectSet<Relation_Information_ExtendIntValue>("Relation_Information_ExtendIntValue")); } }
        private ObjectSet<Relation_Information_ExtendIntValue> _Relation_Information_ExtendIntValue;
        /// <summary>
        /// Links Information to money values.
        /// </summary>
        public ObjectSet<Relation_Information_ExtendMoneyValue> Relation_Information_ExtendMoneyValue { get { return _Relation_Information_ExtendMoneyValue ?? (_Relation_Information_ExtendMoneyValue = CreateObjectSet<Relation_Information_ExtendMoneyValue>("Relation_Information_ExtendMoneyValue")); } }
        private ObjectSet<Relation_Information_ExtendMoneyValue> _Relation_Information_ExtendMoneyValue;
        /// <summary>
        /// Links Information to picture values.
        /// </summary>
        public ObjectSet<Relation_Information_ExtendPictureValue> Relation_Information_ExtendPictureValue { get { return _Relation_Information_ExtendPictureValue ?? (_Relation_Information_ExtendPictureValue = CreateObjectSet<Relation_Information_ExtendPictureValue>("Relation_Information_ExtendPictureValue")); } }
        private ObjectSet<Relation_Information_ExtendPictureValue> _Relation_Information_ExtendPictureValue;
        /// <summary>
        /// Links Information to radio values.
        /// </summary>
        public ObjectSet<Relation_Information_ExtendRadioValue> Relation_Information_ExtendRadioValue { get { return _Relation_Information_ExtendRadioValue ?? (_Relation_Information_ExtendRadioValue = CreateObjectSet<Relation_Information_ExtendRadioValue>("Relation_Information_ExtendRadioValue")); } }
        private ObjectSet<Relation_Information_ExtendRadioValue> _Relation_Information_ExtendRadioValue;
        /// <summary>
        /// Its two associations are named FK_Relation_Information_ExtendTextValueId_ExtendTextValue
        /// and FK_Relation_Information_ExtendTextValueId_Information. Any code that refers to these
        /// relationships by name must use that spelling, even though the set name itself has no Id.
        /// </summary>
        public ObjectSet<Relation_Information_ExtendTextValue> Relation_Information_ExtendTextValue { get { return _Relation_Information_ExtendTextValue ?? (_Relation_Information_ExtendTextValue = CreateObjectSet<Relation_Information_ExtendTextValue>("Relation_Information_ExtendTextValue")); } }
        private ObjectSet<Relation_Information_ExtendTextValue> _Relation_Information_ExtendTextValue;
        /// <summary>
        /// Links Information to textarea values.
        /// </summary>
        public ObjectSet<Relation_Information_ExtendTextareaValue> Relation_Information_ExtendTextareaValue { get { return _Relation_Information_ExtendTextareaValue ?? (_Relation_Information_ExtendTextareaValue = CreateObjectSet<Relation_Information_ExtendTextareaValue>("Relation_Information_ExtendTextareaValue")); } }
        private ObjectSet<Relation_Information_ExtendTextareaValue> _Relation_Information_ExtendTextareaValue;
        /// <summary>
        /// Links Information to tree values.
        /// </summary>
        public ObjectSet<Relation_Information_ExtendTreeValue> Relation_Information_ExtendTreeValue { get { return _Relation_Information_ExtendTreeValue ?? (_Relation_Information_ExtendTreeValue = CreateObjectSet<Relation_Information_ExtendTreeValue>("Relation_Information_ExtendTreeValue")); } }
        private ObjectSet<Relation_Information_ExtendTreeValue> _Relation_Information_ExtendTreeValue;
        /// <summary>
        /// A link row between Role and Administrator, giving a many-to-many between administrators
        /// and roles.
        /// </summary>
        public ObjectSet<Relation_Role_Administrator> Relation_Role_Administrator { get { return _Relation_Role_Administrator ?? (_Relation_Role_Administrator = CreateObjectSet<Relation_Role_Administrator>("Relation_Role_Administrator")); } }
        private ObjectSet<Relation_Role_Administrator> _Relation_Role_Administrator;
        /// <summary>
        /// A link row between Role and Users. It is the only Relation_* set with an AddTo helper
        /// below.
        /// </summary>
        public ObjectSet<Relation_Role_Users> Relation_Role_Users { get { return _Relation_Role_Users ?? (_Relation_Role_Users = CreateObjectSet<Relation_Role_Users>("Relation_Role_Users")); } }
        private ObjectSet<Relation_Role_Users> _Relation_Role_Users;
        /// <summary>
        /// Roles are reached from administrators and users through the two link sets, and own their
        /// RoleRule rows through FK_RoleRule_Role.
        /// </summary>
        public ObjectSet<Role> Role { get { return _Role ?? (_Role = CreateObjectSet<Role>("Role")); } }
        private ObjectSet<Role> _Role;
        /// <summary>
        /// Each rule belongs to at most one Role through FK_RoleRule_Role.
        /// </summary>
        public ObjectSet<RoleRule> RoleRule { get { return _RoleRule ?? (_RoleRule = CreateObjectSet<RoleRule>("RoleRule")); } }
        private ObjectSet<RoleRule> _RoleRule;
        /// <summary>
        /// Users is the principal end of several associations: Information, InformationRe, both
        /// Message keys, Order, Relation_Role_Users and UsersLog all reference it.
        /// </summary>
        public ObjectSet<Users> Users { get { return _Users ?? (_Users = CreateObjectSet<Users>("Users")); } }
        private ObjectSet<Users> _Users;
        /// <summary>
        /// Log rows point at their user through FK_UsersLog_Users, whose user end is zero-or-one.
        /// The set has no AddTo helper, so rows can be added with UsersLog.AddObject.
        /// </summary>
        public ObjectSet<UsersLog> UsersLog { get { return _UsersLog ?? (_UsersLog = CreateObjectSet<UsersLog>("UsersLog")); } }
        /// <summary>
        /// The last of the lazily filled caches. Like the others, it is per context instance and is
        /// not shared between contexts.
        /// </summary>
        private ObjectSet<UsersLog> _UsersLog;
        #endregion
        #region AddTo 方法
        /// <summary>
        /// Calls ObjectContext.AddObject with the entity set name fixed, so the entity is tracked
        /// as Added and inserted on the next SaveChanges; nothing reaches the database before that.
        /// Every AddTo method below works the same way, differing only in the set name.
        /// </summary>
        public void AddToAdministrator(Administrator administrator) { AddObject("Administrator", administrator); }
        /// <summary>
        /// Adds an image advertisement to the AdvertisementImage set. It has no related rows, so
        /// only this one object is tracked.
        /// </summary>
        public void AddToAdvertisementImage(AdvertisementImage advertisementImage) { AddObject("AdvertisementImage", advertisementImage); }
        /// <summary>
        /// Adds a video advertisement to the AdvertisementVideo set.
        /// </summary>
        public void AddToAdvertisementVideo(AdvertisementVideo advertisementVideo) { AddObject("AdvertisementVideo", advertisementVideo); }
        /// <summary>
        /// Adds a text advertisement to the AdvertisementWord set.
        /// </summary>
        public void AddToAdvertisementWord(AdvertisementWord advertisementWord) { AddObject("AdvertisementWord", advertisementWord); }
        /// <summary>
        /// A new channel has no custom fields until Relation_Channel_* link rows referencing it are
        /// also added and saved.
        /// </summary>
        public void AddToChannel(Channel channel) { AddObject("Channel", channel); }
        /// <summary>
        /// Registers an attachment field definition. Linking it to a channel is a separate
        /// Relation_Channel_ExtendAttachment row.
        /// </summary>
        public void AddToExtendAttachment(ExtendAttachment extendAttachment) { AddObject("ExtendAttachment", extendAttachment); }
        /// <summary>
        /// AddObject also adds detached objects reachable through navigation properties, so
        /// ExtendCheckItem options already attached to the new definition are inserted with it.
        /// </summary>
        public void AddToExtendCheck(ExtendCheck extendCheck) { AddObject("ExtendCheck", extendCheck); }
        /// <summary>
        /// Adds a single option. Its ExtendCheck key or navigation property should be set before
        /// SaveChanges so the option belongs to a field.
        /// </summary>
        public void AddToExtendCheckItem(ExtendCheckItem extendCheckItem) { AddObject("ExtendCheckItem", extendCheckItem); }
        /// <summary>
        /// Set both the definition and the item key on the value before saving, as each association
        /// stands on its own.
        /// </summary>
        public void AddToExtendCheckValue(ExtendCheckValue extendCheckValue) { AddObject("ExtendCheckValue", extendCheckValue); }
        /// <summary>
        /// Registers a date field definition in the ExtendDate set.
        /// </summary>
        public void AddToExtendDate(ExtendDate extendDate) { AddObject("ExtendDate", extendDate); }
        /// <summary>
        /// As with check boxes, options attached through navigation properties are added together
        /// with the new ExtendDrop.
        /// </summary>
        public void AddToExtendDrop(ExtendDrop extendDrop) { AddObject("ExtendDrop", extendDrop); }
        /// <summary>
        /// Adds one drop-down option to the ExtendDropItem set.
        /// </summary>
        public void AddToExtendDropItem(ExtendDropItem extendDropItem) { AddObject("ExtendDropItem", extendDropItem); }
        /// <summary>
        /// Adds a drop-down value. It still needs a Relation_Information_ExtendDropValue row to be
        /// tied to an Information.
        /// </summary>
        public void AddToExtendDropValue(ExtendDropValue extendDropValue) { AddObject("ExtendDropValue", extendDropValue); }
        /// <summary>
        /// Registers an integer field definition. Its values go in through
        /// ExtendIntValue.AddObject, since there is no matching helper.
        /// </summary>
        public void AddToExtendInt(ExtendInt extendInt) { AddObject("ExtendInt", extendInt); }
        /// <summary>
        /// Registers a money field definition in the ExtendMoney set.
        /// </summary>
        public void AddToExtendMoney(ExtendMoney extendMoney) { AddObject("ExtendMoney", extendMoney); }
        /// <summary>
        /// Registers a picture field definition in the ExtendPicture set.
        /// </summary>
        public void AddToExtendPicture(ExtendPicture extendPicture) { AddObject("ExtendPicture", extendPicture); }
        /// <summary>
        /// Registers a radio field definition in the ExtendRadio set, along with any attached
        /// options.
        /// </summary>
        public void AddToExtendRadio(ExtendRadio extendRadio) { AddObject("ExtendRadio", extendRadio); }
        /// <summary>
        /// Adds one radio option to the ExtendRadioItem set.
        /// </summary>
        public void AddToExtendRadioItem(ExtendRadioItem extendRadioItem) { AddObject("ExtendRadioItem", extendRadioItem); }
        /// <summary>
        /// Adds a radio value referencing a field and an option.
        /// </summary>
        public void AddToExtendRadioValue(ExtendRadioValue extendRadioValue) { AddObject("ExtendRadioValue", extendRadioValue); }
        /// <summary>
        /// Registers a single-line text field definition in the ExtendText set.
        /// </summary>
        public void AddToExtendText(ExtendText extendText) { AddObject("ExtendText", extendText); }
        /// <summary>
        /// Registers a textarea field definition in the ExtendTextarea set.
        /// </summary>
        public void AddToExtendTextarea(ExtendTextarea extendTextarea) { AddObject("ExtendTextarea", extendTextarea); }
        /// <summary>
        /// Adds a tree. Items created with this tree as their required parent are added along with
        /// it through the object graph.
        /// </summary>
        public void AddToExtendTree(ExtendTree extendTree) { AddObject("ExtendTree", extendTree); }
        /// <summary>
        /// The item's tree must be set, because FK_ExtendTreeItem_ExtendTree is One on the tree
        /// end. A parent item is optional and left unset for root items.
        /// </summary>
        public void AddToExtendTreeItem(ExtendTreeItem extendTreeItem) { AddObject("ExtendTreeItem", extendTreeItem); }
        /// <summary>
        /// Adds a tree value referencing a tree and one of its items.
        /// </summary>
        public void AddToExtendTreeValue(ExtendTreeValue extendTreeValue) { AddObject("ExtendTreeValue", extendTreeValue); }
        /// <summary>
        /// Adds a GetPasswordCheckCode row to its set. The row is not persisted until SaveChanges
        /// is called.
        /// </summary>
        public void AddToGetPasswordCheckCode(GetPasswordCheckCode getPasswordCheckCode) { AddObject("GetPasswordCheckCode", getPasswordCheckCode); }
        /// <summary>
        /// Related rows reachable from the new Information through navigation properties, such as
        /// link rows to field values, are added with it in the same call.
        /// </summary>
        public void AddToInformation(Information information) { AddObject("Information", information); }
        /// <summary>
        /// Adds a reply. Set its Information and Users keys or navigation properties for it to be
        /// attached to a post and an author.
        /// </summary>
        public void AddToInformationRe(InformationRe informationRe) { AddObject("InformationRe", informationRe); }
        /// <summary>
        /// Adds a message. Its two user keys are independent, so each must be set on its own.
        /// </summary>
        public void AddToMessage(Message message) { AddObject("Message", message); }
        /// <summary>
        /// Adds one Role-to-Users link row, which is how a user gains a role in this model.
        /// </summary>
        public void AddToRelation_Role_Users(Relation_Role_Users relation_Role_Users) { AddObject("Relation_Role_Users", relation_Role_Users); }
        /// <summary>
        /// Adds a role. Rules and user links are separate rows that reference it.
        /// </summary>
        public void AddToRole(Role role) { AddObject("Role", role); }
        /// <summary>
        /// Adds one rule for a role through the RoleRule set.
        /// </summary>
        public void AddToRoleRule(RoleRule roleRule) { AddObject("RoleRule", roleRule); }
        /// <summary>
        /// Adds a user. Related rows such as role links or log entries that are already attached
        /// through navigation properties are inserted with it.
        /// </summary>
        public void AddToUsers(Users users) { AddObject("Users", users); }
        #endregion
    }
}
