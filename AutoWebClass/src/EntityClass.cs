/*
 * Declares Entity Framework entity classes for the AutoWebSiteModel conceptual model: attachment
 * values, check groups with their items and values, and date fields with their values. Each class
 * derives from EntityObject, so its scalar setters report every change to the object context
 * through ReportPropertyChanging and ReportPropertyChanged. Its navigation properties hand all
 * related-entity storage to the RelationshipManager, keyed by relationship and role names. Two
 * classes see one link only when they name the same relationship from opposite roles, as
 * ExtendCheckItem.ExtendCheck and ExtendCheck.ExtendCheckItem do. Each class's static Create
 * method sets only the key, and every other property starts null.
 */
namespace AutoWebClass
{
    #region 实体类

    /// <summary>
    /// 扩展附件值
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendAttachmentValue")]
    public partial class ExtendAttachmentValue : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// 创建一个新的“ExtendAttachmentValue”对象。
        /// </summary>
        /// <param name="id">Id 属性的初始值。</param>
        public static ExtendAttachmentValue CreateExtendAttachmentValue(global::System.Int32 id)
        {
            // The factory builds a detached instance. It does not attach it to any context, so
            // nothing tracks its changes until a caller adds it to one.
            ExtendAttachmentValue extendAttachmentValue = new ExtendAttachmentValue();
            // The key is set through the property rather than the field, so the Id setter's hooks
            // and notifications run. With id 0 the equality guard sees the default 0 already
            // stored and skips them all.
            extendAttachmentValue.Id = id;
            return extendAttachmentValue;
        }
        #region 基元属性
    
        /// <summary>
        /// EntityKeyProperty=true makes this the entity key the context uses for identity, and
        /// IsNullable=false means the model never stores it empty.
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
                // The equality guard means only a real change notifies anyone. If Id is 5,
                // assigning 5 does nothing, while assigning 7 runs OnIdChanging(7), both reports,
                // the write and OnIdChanged in that order.
                if (_Id != value)
                {
                    // The partial hook runs before the tracker is told, so an implementation
                    // elsewhere in the partial class can throw to veto the new value while the
                    // field still holds the old one.
                    OnIdChanging(value);
                    // ReportPropertyChanging must come before the field write so the change
                    // tracker can still read the old value. Writing first would lose that original
                    // value.
                    ReportPropertyChanging("Id");
                    // For a non-nullable Int32, SetValidValue hands the value back unchanged; the
                    // call keeps this setter the same shape as the others.
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key, read directly by the getter. Writing it directly would bypass
        /// the change notifications.
        /// </summary>
        private global::System.Int32 _Id;
        #region Id 的更改逻辑
        /// <summary>
        /// These partial methods have no body in this part of the class. Unless another part
        /// implements them, calls to them have no effect.
        /// </summary>
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
        #endregion
        
        /// <summary>
        /// Nullable foreign-key scalar. It is kept separately from the ExtendAttachment navigation
        /// property, and nothing in this class copies one into the other.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> ExtendAttachmentId
        {
            get
            {
                return _ExtendAttachmentId;
            }
            set
            {
                // Unlike Id, this setter has no equality guard. Assigning the current value again
                // still raises both hooks and both notifications, so a tracked entity can record
                // the property as changed.
                OnExtendAttachmentIdChanging(value);
                ReportPropertyChanging("ExtendAttachmentId");
                // SetValidValue passes a null or numeric Nullable<Int32> through as given, so
                // clearing the id to null is allowed.
                _ExtendAttachmentId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendAttachmentId");
                OnExtendAttachmentIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _ExtendAttachmentId;
        #region ExtendAttachmentId 的更改逻辑
        partial void OnExtendAttachmentIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendAttachmentIdChanged();
        #endregion
        
        /// <summary>
        /// Free-text value column; the model marks it nullable, so null is a legal stored value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Value
        {
            get
            {
                return _Value;
            }
            set
            {
                OnValueChanging(value);
                ReportPropertyChanging("Value");
                // The second argument true tells SetValidValue that null is acceptable. With
                // false, assigning null would throw a ConstraintException before the field
                // changes.
                _Value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Value");
                OnValueChanged();
            }
        }
        private global::System.String _Value;
        #region Value 的更改逻辑
        partial void OnValueChanging(global::System.String value);
        partial void OnValueChanged();
        #endregion
    
        #endregion
        #region 导航属性
        
        /// <summary>
        /// The navigation property is excluded from XML and SOAP serialization but kept for
        /// data-contract serialization. There, IsReference=true on the class lets cycles between
        /// related entities serialize as references instead of recursing.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendAttachmentValue_ExtendAttachment", "ExtendAttachment")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public ExtendAttachment ExtendAttachment
        {
            get
            {
                // The getter returns the Value of the relationship's EntityReference, which is
                // null while no related ExtendAttachment is attached or loaded. The getter itself
                // builds no query.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendAttachment>("AutoWebSiteModel.FK_ExtendAttachmentValue_ExtendAttachment", "ExtendAttachment").Value;
            }
            // Assigning here sets the reference's Value. Assigning null removes the link to the
            // current ExtendAttachment rather than deleting that entity.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendAttachment>("AutoWebSiteModel.FK_ExtendAttachmentValue_ExtendAttachment", "ExtendAttachment").Value = value;
            }
        }

        /// <summary>
        /// Browsable(false) hides this raw reference object from designers and property grids,
        /// leaving the ExtendAttachment property as the visible one.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ExtendAttachment> ExtendAttachmentReference
        {
            get
            {
                // This returns the same EntityReference the ExtendAttachment property reads
                // through. Calling Load on it therefore fills that navigation property, and
                // IsLoaded reports whether it has been loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendAttachment>("AutoWebSiteModel.FK_ExtendAttachmentValue_ExtendAttachment", "ExtendAttachment");
            }
            set
            {
                // A null assignment is silently ignored. A non-null reference built elsewhere, for
                // instance by a deserializer, is installed through InitializeRelatedReference
                // under the same relationship and role names.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendAttachment>("AutoWebSiteModel.FK_ExtendAttachmentValue_ExtendAttachment", "ExtendAttachment", value);
                }
            }
        }

        /// <summary>
        /// Collection side of the link to Relation_Information_ExtendAttachmentValue rows. It
        /// follows the same serialization rules as the reference above.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendAttachmentValue_ExtendAttachmentValue", "Relation_Information_ExtendAttachmentValue")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Relation_Information_ExtendAttachmentValue> Relation_Information_ExtendAttachmentValue
        {
            get
            {
                // The getter returns the live EntityCollection, which is empty until rows are
                // loaded or added. Adding or removing entities in it creates or removes links
                // instead of replacing the collection.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Information_ExtendAttachmentValue>("AutoWebSiteModel.FK_Relation_Information_ExtendAttachmentValue_ExtendAttachmentValue", "Relation_Information_ExtendAttachmentValue");
            }
            set
            {
                // Null is ignored, so the collection can never be set to null. A non-null
                // collection is adopted through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Information_ExtendAttachmentValue>("AutoWebSiteModel.FK_Relation_Information_ExtendAttachmentValue_ExtendAttachmentValue", "Relation_Information_ExtendAttachmentValue", value);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// 扩展复选
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendCheck")]
    public partial class ExtendCheck : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// 创建一个新的“ExtendCheck”对象。
        /// </summary>
        /// <param name="id">Id 属性的初始值。</param>
        public static ExtendCheck CreateExtendCheck(global::System.Int32 id)
        {
            // The factory sets only the key. Title stays null and the three related collections
            // start empty.
            ExtendCheck extendCheck = new ExtendCheck();
            extendCheck.Id = id;
            return extendCheck;
        }
        #region 基元属性
    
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
                // The same guard as every key setter in this document: an unchanged Id raises no
                // notifications, and any other value goes through hooks and reports in the fixed
                // order.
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
        #region Id 的更改逻辑
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
        #endregion
        
        /// <summary>
        /// The display title of a check group. It is nullable and accepts any string without length
        /// checks here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                // SetValidValue with true accepts null. This setter, like the other non-key
                // setters, reports a change even when the title is identical.
                _Title = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
                OnTitleChanged();
            }
        }
        private global::System.String _Title;
        #region Title 的更改逻辑
        partial void OnTitleChanging(global::System.String value);
        partial void OnTitleChanged();
        #endregion
    
        #endregion
        #region 导航属性
        
        /// <summary>
        /// One side of FK_ExtendCheckItem_ExtendCheck. ExtendCheckItem.ExtendCheck names the same
        /// relationship from the opposite role, so adding an item here and setting that item's
        /// ExtendCheck to this entity describe one link.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendCheckItem_ExtendCheck", "ExtendCheckItem")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ExtendCheckItem> ExtendCheckItem
        {
            get
            {
                // The relationship name carries the model namespace prefix, while the role name
                // does not. Both must match the model exactly, or the RelationshipManager cannot
                // find the relationship.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExtendCheckItem>("AutoWebSiteModel.FK_ExtendCheckItem_ExtendCheck", "ExtendCheckItem");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExtendCheckItem>("AutoWebSiteModel.FK_ExtendCheckItem_ExtendCheck", "ExtendCheckItem", value);
                }
            }
        }
        
        /// <summary>
        /// The ExtendCheckValue rows pointing at this check through
        /// FK_ExtendCheckValue_ExtendCheck. This is the partner of ExtendCheckValue.ExtendCheck.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendCheckValue_ExtendCheck", "ExtendCheckValue")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ExtendCheckValue> ExtendCheckValue
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExtendCheckValue>("AutoWebSiteModel.FK_ExtendCheckValue_ExtendCheck", "ExtendCheckValue");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExtendCheckValue>("AutoWebSiteModel.FK_ExtendCheckValue_ExtendCheck", "ExtendCheckValue", value);
                }
            }
        }
        
        /// <summary>
        /// Rows of Relation_Channel_ExtendCheck that reference this check. Only this one-to-many
        /// side is declared in this document.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendCheck_ExtendCheck", "Relation_Channel_ExtendCheck")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Relation_Channel_ExtendCheck> Relation_Channel_ExtendCheck
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Channel_ExtendCheck>("AutoWebSiteModel.FK_Relation_Channel_ExtendCheck_ExtendCheck", "Relation_Channel_ExtendCheck");
            }
            set
            {
                // A null assignment is ignored here as in every collection setter, so the existing
                // collection stays in place.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Channel_ExtendCheck>("AutoWebSiteModel.FK_Relation_Channel_ExtendCheck_ExtendCheck", "Relation_Channel_ExtendCheck", value);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// 扩展复选数据
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendCheckItem")]
    public partial class ExtendCheckItem : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// 创建一个新的“ExtendCheckItem”对象。
        /// </summary>
        /// <param name="id">Id 属性的初始值。</param>
        public static ExtendCheckItem CreateExtendCheckItem(global::System.Int32 id)
        {
            // The factory leaves ExtendCheckId and ItemName null, so the new item belongs to no
            // check until one is assigned.
            ExtendCheckItem extendCheckItem = new ExtendCheckItem();
            extendCheckItem.Id = id;
            return extendCheckItem;
        }
        #region 基元属性
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Only an actual change of Id reaches the change tracker. Re-assigning the stored
                // key is a no-op.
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
        #region Id 的更改逻辑
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
        #endregion
        
        /// <summary>
        /// Nullable foreign-key scalar for the owning ExtendCheck. It is stored independently of
        /// the ExtendCheck navigation property below.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> ExtendCheckId
        {
            get
            {
                return _ExtendCheckId;
            }
            set
            {
                // There is no equality guard, so setting 3 over an existing 3 still runs
                // OnExtendCheckIdChanging(3) and both reports.
                OnExtendCheckIdChanging(value);
                ReportPropertyChanging("ExtendCheckId");
                _ExtendCheckId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendCheckId");
                OnExtendCheckIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _ExtendCheckId;
        #region ExtendCheckId 的更改逻辑
        partial void OnExtendCheckIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendCheckIdChanged();
        #endregion
        
        /// <summary>
        /// The option's display name inside its check group. It is nullable.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ItemName
        {
            get
            {
                return _ItemName;
            }
            set
            {
                OnItemNameChanging(value);
                ReportPropertyChanging("ItemName");
                // The true argument admits null. Empty strings and duplicate names across items
                // pass through unchecked.
                _ItemName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ItemName");
                OnItemNameChanged();
            }
        }
        private global::System.String _ItemName;
        #region ItemName 的更改逻辑
        partial void OnItemNameChanging(global::System.String value);
        partial void OnItemNameChanged();
        #endregion
    
        #endregion
        #region 导航属性
        
        /// <summary>
        /// Many-to-one end of FK_ExtendCheckItem_ExtendCheck, paired with the
        /// ExtendCheck.ExtendCheckItem collection.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendCheckItem_ExtendCheck", "ExtendCheck")]
        public ExtendCheck ExtendCheck
        {
            get
            {
                // The getter yields null until the owning ExtendCheck is attached or loaded;
                // reading it does not query the store.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendCheck>("AutoWebSiteModel.FK_ExtendCheckItem_ExtendCheck", "ExtendCheck").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendCheck>("AutoWebSiteModel.FK_ExtendCheckItem_ExtendCheck", "ExtendCheck").Value = value;
            }
        }

        /// <summary>
        /// Raw EntityReference for the owning check, hidden from property grids. It is the object
        /// to call Load on or to inspect IsLoaded.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ExtendCheck> ExtendCheckReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendCheck>("AutoWebSiteModel.FK_ExtendCheckItem_ExtendCheck", "ExtendCheck");
            }
            set
            {
                // Null is ignored, and a supplied reference is installed under
                // FK_ExtendCheckItem_ExtendCheck with role ExtendCheck.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendCheck>("AutoWebSiteModel.FK_ExtendCheckItem_ExtendCheck", "ExtendCheck", value);
                }
            }
        }
        
        /// <summary>
        /// Values that selected this item, through FK_ExtendCheckValue_ExtendCheckItem. The same
        /// ExtendCheckValue can therefore also be reached from its ExtendCheck through a different
        /// relationship.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendCheckValue_ExtendCheckItem", "ExtendCheckValue")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ExtendCheckValue> ExtendCheckValue
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExtendCheckValue>("AutoWebSiteModel.FK_ExtendCheckValue_ExtendCheckItem", "ExtendCheckValue");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExtendCheckValue>("AutoWebSiteModel.FK_ExtendCheckValue_ExtendCheckItem", "ExtendCheckValue", value);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// 扩展复选值
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendCheckValue")]
    public partial class ExtendCheckValue : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// 创建一个新的“ExtendCheckValue”对象。
        /// </summary>
        /// <param name="id">Id 属性的初始值。</param>
        public static ExtendCheckValue CreateExtendCheckValue(global::System.Int32 id)
        {
            // The factory leaves both foreign-key scalars null, so a new value points at neither a
            // check nor an item until they are set.
            ExtendCheckValue extendCheckValue = new ExtendCheckValue();
            extendCheckValue.Id = id;
            return extendCheckValue;
        }
        #region 基元属性
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // As with the other keys, assigning the current Id raises no notifications.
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
        #region Id 的更改逻辑
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
        #endregion
        
        /// <summary>
        /// Id of the check group this value belongs to, held apart from the ExtendCheck navigation
        /// property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
        private global::System.Nullable<global::System.Int32> _ExtendCheckId;
        #region ExtendCheckId 的更改逻辑
        partial void OnExtendCheckIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendCheckIdChanged();
        #endregion
        
        /// <summary>
        /// Id of the chosen item. It is independent of ExtendCheckId, and nothing in this class
        /// checks that the item belongs to the same check; for example, ExtendCheckId 1 with an
        /// item whose own ExtendCheckId is 2 is accepted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> ExtendCheckItemId
        {
            get
            {
                return _ExtendCheckItemId;
            }
            set
            {
                // This setter raises the hooks and notifications even for an unchanged value, like
                // every non-key setter here.
                OnExtendCheckItemIdChanging(value);
                ReportPropertyChanging("ExtendCheckItemId");
                _ExtendCheckItemId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendCheckItemId");
                OnExtendCheckItemIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _ExtendCheckItemId;
        #region ExtendCheckItemId 的更改逻辑
        partial void OnExtendCheckItemIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendCheckItemIdChanged();
        #endregion
    
        #endregion
        #region 导航属性
        
        /// <summary>
        /// Link to the owning check through FK_ExtendCheckValue_ExtendCheck, the partner of
        /// ExtendCheck.ExtendCheckValue.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendCheckValue_ExtendCheck", "ExtendCheck")]
        public ExtendCheck ExtendCheck
        {
            get
            {
                // The result is null when the reference has no entity. Callers must handle null
                // before reading the check's Title.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendCheck>("AutoWebSiteModel.FK_ExtendCheckValue_ExtendCheck", "ExtendCheck").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendCheck>("AutoWebSiteModel.FK_ExtendCheckValue_ExtendCheck", "ExtendCheck").Value = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ExtendCheck> ExtendCheckReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendCheck>("AutoWebSiteModel.FK_ExtendCheckValue_ExtendCheck", "ExtendCheck");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendCheck>("AutoWebSiteModel.FK_ExtendCheckValue_ExtendCheck", "ExtendCheck", value);
                }
            }
        }
        
        /// <summary>
        /// Second, separate many-to-one link, to the chosen item through
        /// FK_ExtendCheckValue_ExtendCheckItem. Setting it has no effect on the ExtendCheck link.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendCheckValue_ExtendCheckItem", "ExtendCheckItem")]
        public ExtendCheckItem ExtendCheckItem
        {
            get
            {
                // The reference is resolved by its own relationship name, so this can be loaded or
                // null independently of ExtendCheck.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendCheckItem>("AutoWebSiteModel.FK_ExtendCheckValue_ExtendCheckItem", "ExtendCheckItem").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendCheckItem>("AutoWebSiteModel.FK_ExtendCheckValue_ExtendCheckItem", "ExtendCheckItem").Value = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ExtendCheckItem> ExtendCheckItemReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendCheckItem>("AutoWebSiteModel.FK_ExtendCheckValue_ExtendCheckItem", "ExtendCheckItem");
            }
            set
            {
                // Null is ignored, and a supplied reference becomes the backing for the
                // ExtendCheckItem property.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendCheckItem>("AutoWebSiteModel.FK_ExtendCheckValue_ExtendCheckItem", "ExtendCheckItem", value);
                }
            }
        }
        
        /// <summary>
        /// Rows of Relation_Information_ExtendCheckValue that reference this value. The collection
        /// starts empty and is never null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendCheckValue_ExtendCheckValue", "Relation_Information_ExtendCheckValue")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Relation_Information_ExtendCheckValue> Relation_Information_ExtendCheckValue
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Information_ExtendCheckValue>("AutoWebSiteModel.FK_Relation_Information_ExtendCheckValue_ExtendCheckValue", "Relation_Information_ExtendCheckValue");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Information_ExtendCheckValue>("AutoWebSiteModel.FK_Relation_Information_ExtendCheckValue_ExtendCheckValue", "Relation_Information_ExtendCheckValue", value);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// 扩展日期
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendDate")]
    public partial class ExtendDate : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// 创建一个新的“ExtendDate”对象。
        /// </summary>
        /// <param name="id">Id 属性的初始值。</param>
        public static ExtendDate CreateExtendDate(global::System.Int32 id)
        {
            // The factory sets only the key; Title is null and both collections start empty.
            ExtendDate extendDate = new ExtendDate();
            extendDate.Id = id;
            return extendDate;
        }
        #region 基元属性
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Unchanged keys are filtered out before any hook or notification runs.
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
        #region Id 的更改逻辑
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
        #endregion
        
        /// <summary>
        /// The date field's title. It is nullable and reported as changed on every assignment.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                _Title = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
                OnTitleChanged();
            }
        }
        private global::System.String _Title;
        #region Title 的更改逻辑
        partial void OnTitleChanging(global::System.String value);
        partial void OnTitleChanged();
        #endregion
    
        #endregion
        #region 导航属性
        
        /// <summary>
        /// The dated values belonging to this field, paired with ExtendDateValue.ExtendDate under
        /// FK_ExtendDateValue_ExtendDate.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendDateValue_ExtendDate", "ExtendDateValue")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ExtendDateValue> ExtendDateValue
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExtendDateValue>("AutoWebSiteModel.FK_ExtendDateValue_ExtendDate", "ExtendDateValue");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExtendDateValue>("AutoWebSiteModel.FK_ExtendDateValue_ExtendDate", "ExtendDateValue", value);
                }
            }
        }
        
        /// <summary>
        /// Rows of Relation_Channel_ExtendDate that reference this date field. Only this collection
        /// side is declared in this document.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendDate_ExtendDate", "Relation_Channel_ExtendDate")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Relation_Channel_ExtendDate> Relation_Channel_ExtendDate
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Channel_ExtendDate>("AutoWebSiteModel.FK_Relation_Channel_ExtendDate_ExtendDate", "Relation_Channel_ExtendDate");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Channel_ExtendDate>("AutoWebSiteModel.FK_Relation_Channel_ExtendDate_ExtendDate", "Relation_Channel_ExtendDate", value);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// 扩展日期值
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendDateValue")]
    public partial class ExtendDateValue : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// 创建一个新的“ExtendDateValue”对象。
        /// </summary>
        /// <param name="id">Id 属性的初始值。</param>
        public static ExtendDateValue CreateExtendDateValue(global::System.Int32 id)
        {
            // A new ExtendDateValue has a null ExtendDateId and a null Value, so it carries no
            // date until one is assigned.
            ExtendDateValue extendDateValue = new ExtendDateValue();
            extendDateValue.Id = id;
            return extendDateValue;
        }
        #region 基元属性
    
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
                // As elsewhere, an equal Id skips the whole notification sequence.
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
        #region Id 的更改逻辑
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
        #endregion
        
        /// <summary>
        /// Nullable id of the owning ExtendDate, not synchronized here with the ExtendDate
        /// navigation property.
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
        private global::System.Nullable<global::System.Int32> _ExtendDateId;
        #region ExtendDateId 的更改逻辑
        partial void OnExtendDateIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendDateIdChanged();
        #endregion
        
        /// <summary>
        /// The stored date is a nullable DateTime, so null means that no date has been entered,
        /// which is distinct from any real date.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> Value
        {
            get
            {
                return _Value;
            }
            set
            {
                OnValueChanging(value);
                ReportPropertyChanging("Value");
                // SetValidValue passes the Nullable<DateTime> through as given, null included. The
                // setter has no guard, so re-assigning the same date still reports a change.
                _Value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Value");
                OnValueChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _Value;
        #region Value 的更改逻辑
        partial void OnValueChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnValueChanged();
        #endregion
    
        #endregion
        #region 导航属性
        
        /// <summary>
        /// Owning date field through FK_ExtendDateValue_ExtendDate. It is null while that
        /// relationship is empty or not loaded.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendDateValue_ExtendDate", "ExtendDate")]
        public ExtendDate ExtendDate
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendDate>("AutoWebSiteModel.FK_ExtendDateValue_ExtendDate", "ExtendDate").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendDate>("AutoWebSiteModel.FK_ExtendDateValue_ExtendDate", "ExtendDate").Value = value;
            }
        }

        /// <summary>
        /// Raw EntityReference behind the ExtendDate property, hidden from designers and used for
        /// Load and IsLoaded.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ExtendDate> ExtendDateReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendDate>("AutoWebSiteModel.FK_ExtendDateValue_ExtendDate", "ExtendDate");
            }
            set
            {
                // A null assignment leaves the existing reference untouched, and a non-null one is
                // installed through InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendDate>("AutoWebSiteModel.FK_ExtendDateValue_ExtendDate", "ExtendDate", value);
                }
            }
        }
        
        /// <summary>
        /// Rows of Relation_Information_ExtendDateValue that reference this value. The getter
        /// returns the live collection, which is empty until loaded or added to.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendDateValue_ExtendDateValue", "Relation_Information_ExtendDateValue")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Relation_Information_ExtendDateValue> Relation_Information_ExtendDateValue
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Information_ExtendDateValue>("AutoWebSiteModel.FK_Relation_Information_ExtendDateValue_ExtendDateValue", "Relation_Information_ExtendDateValue");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Information_ExtendDateValue>("AutoWebSiteModel.FK_Relation_Information_ExtendDateValue_ExtendDateValue", "Relation_Information_ExtendDateValue", value);
                }
            }
        }

        #endregion
    }

    #endregion
}
