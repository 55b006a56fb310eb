/*
 * Defines Entity Framework entity classes for the AutoWebSiteModel conceptual model: ExtendDrop
 * with ExtendDropItem and ExtendDropValue, ExtendInt with ExtendIntValue, and ExtendMoney. Every
 * class derives from EntityObject, so each scalar setter follows one sequence: partial Changing
 * hook, ReportPropertyChanging, SetValidValue assignment, ReportPropertyChanged, partial Changed
 * hook. That sequence lets the ObjectContext change tracker and PropertyChanged listeners observe
 * each write. Navigation properties keep no fields of their own; they ask the entity's
 * RelationshipManager for a collection or reference by relationship name and role, so both ends of
 * an association meet through the same string keys the attributes declare. Static Create methods
 * return a detached instance with only its key set.
 */
namespace AutoWebClass
{
    #region 实体

	#region ExtendDrop

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendDrop")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExtendDrop : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的 ExtendDrop 对象。
        /// </summary>
        /// <param name="id">Id属性的初始值。</param>
        public static ExtendDrop CreateExtendDrop(global::System.Int32 id)
        {
            // The parameterless constructor gives an instance not attached to any ObjectContext,
            // with _Id at 0 and Title null; nothing else is initialised here.
            ExtendDrop extendDrop = new ExtendDrop();
            // Assigns through the Id setter rather than the field, so the hooks and change reports
            // run. Because _Id starts at 0, CreateExtendDrop(0) fails the inequality test and
            // raises nothing, while CreateExtendDrop(7) moves _Id from 0 to 7 and runs the full
            // notify sequence.
            extendDrop.Id = id;
            return extendDrop;
        }

        #endregion
        #region 基本属性
        /// <summary>
        /// Entity key of ExtendDrop: EntityKeyProperty=true and IsNullable=false. DataMember keeps
        /// it in data-contract serialization, so a serialized drop carries its key.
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
                // Equality guard: reassigning the current key does nothing at all, so neither hook
                // fires and the tracker is not told of any change.
                if (_Id != value)
                {
                    // Runs before anything is reported, so a partial implementation sees the
                    // incoming value while _Id still holds the old one.
                    OnIdChanging(value);
                    // ReportPropertyChanging must come before the field write and
                    // ReportPropertyChanged after it. EntityObject relies on this pairing to
                    // capture the old value for the tracker and to raise PropertyChanging and
                    // PropertyChanged in order; swapping or dropping either call breaks that
                    // pairing.
                    ReportPropertyChanging("Id");
                    // For a value type such as Int32, SetValidValue returns its argument
                    // unchanged; the call keeps every scalar write on the same code path.
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        /// <summary>
        /// Partial hook declarations. By C# rules, calls to a partial method with no implementing
        /// declaration are removed at compile time, so these cost nothing unless given a body in
        /// another part of the class.
        /// </summary>
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// Optional text column: IsNullable=true in the attribute means null is a legal stored
        /// value.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                // No equality guard here, unlike Id: writing the same string again still runs both
                // hooks and reports a change to the tracker.
                OnTitleChanging(value);
                ReportPropertyChanging("Title");
                // The second argument true tells SetValidValue that null is allowed, so assigning
                // null stores null instead of throwing; it must stay consistent with
                // IsNullable=true in the attribute above.
                _Title = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
                OnTitleChanged();
            }
        }
        private global::System.String _Title;
        partial void OnTitleChanging(global::System.String value);
        partial void OnTitleChanged();

        #endregion

        #region 导航属性
    
        /// <summary>
        /// Many side of FK_ExtendDropItem_ExtendDrop: the items whose ExtendDrop reference points
        /// back here. XmlIgnore and SoapIgnore keep XML and SOAP serialization out of the
        /// collection, while DataMember keeps it in data-contract serialization, where
        /// IsReference=true on the class lets the drop-item cycle be written once per object.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendDropItem_ExtendDrop", "ExtendDropItem")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ExtendDropItem> ExtendDropItem
        {
            get
            {
                // No backing field: the RelationshipManager returns the collection it keeps for
                // this relationship and role. The first string must match the namespace-qualified
                // relationship in the attribute above and the second the target role, or the
                // lookup fails at run time.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExtendDropItem>("AutoWebSiteModel.FK_ExtendDropItem_ExtendDrop", "ExtendDropItem");
            }
            set
            {
                // A null assignment is ignored, so it neither clears nor replaces the collection.
                // A non-null collection goes to InitializeRelatedCollection, which lets a
                // deserialized collection be attached to this entity.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExtendDropItem>("AutoWebSiteModel.FK_ExtendDropItem_ExtendDrop", "ExtendDropItem", value);
                }
            }
        }
    
        /// <summary>
        /// Values that reference this drop directly through FK_ExtendDropValue_ExtendDrop. An
        /// ExtendDropValue also has its own link to an ExtendDropItem, so a value can be reached
        /// from here or through ExtendDropItem.ExtendDropValue.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendDropValue_ExtendDrop", "ExtendDropValue")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ExtendDropValue> ExtendDropValue
        {
            get
            {
                // Same lookup as ExtendDropItem above, keyed on FK_ExtendDropValue_ExtendDrop and
                // the ExtendDropValue role; renaming either string on one end only breaks the
                // pairing with ExtendDropValue.ExtendDrop.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExtendDropValue>("AutoWebSiteModel.FK_ExtendDropValue_ExtendDrop", "ExtendDropValue");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExtendDropValue>("AutoWebSiteModel.FK_ExtendDropValue_ExtendDrop", "ExtendDropValue", value);
                }
            }
        }
    
        /// <summary>
        /// Link entities of type Relation_Channel_ExtendDrop that reference this drop, reached
        /// through FK_Relation_Channel_ExtendDrop_ExtendDrop.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendDrop_ExtendDrop", "Relation_Channel_ExtendDrop")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Relation_Channel_ExtendDrop> Relation_Channel_ExtendDrop
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Channel_ExtendDrop>("AutoWebSiteModel.FK_Relation_Channel_ExtendDrop_ExtendDrop", "Relation_Channel_ExtendDrop");
            }
            set
            {
                // As with the other collection setters, null is skipped and only a non-null
                // collection is initialised.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Channel_ExtendDrop>("AutoWebSiteModel.FK_Relation_Channel_ExtendDrop_ExtendDrop", "Relation_Channel_ExtendDrop", value);
                }
            }
        }

        #endregion
    }

	#endregion
	
	#region ExtendDropItem

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendDropItem")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExtendDropItem : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的 ExtendDropItem 对象。
        /// </summary>
        /// <param name="id">Id属性的初始值。</param>
        public static ExtendDropItem CreateExtendDropItem(global::System.Int32 id)
        {
            // Only the key is set: ExtendDropId, ItemName and the ExtendDrop reference stay null,
            // so a new item belongs to no drop until one is assigned.
            ExtendDropItem extendDropItem = new ExtendDropItem();
            // As in CreateExtendDrop, an id of 0 equals the field default and skips the setter
            // body; any other id runs the hooks and change reports.
            extendDropItem.Id = id;
            return extendDropItem;
        }

        #endregion
        #region 基本属性
        /// <summary>
        /// Key of ExtendDropItem, with the same guarded setter as ExtendDrop.Id.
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
                // Guard again: setting Id to its present value is a no-op with no notifications.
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
        /// Nullable integer column for the parent drop's id. Null is a legal stored value, so an
        /// item can exist with no drop id recorded.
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
                // This setter has no equality check, so even an unchanged id is reported as a
                // change.
                OnExtendDropIdChanging(value);
                ReportPropertyChanging("ExtendDropId");
                // For Nullable<int> SetValidValue passes both null and numbers through as given.
                _ExtendDropId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendDropId");
                OnExtendDropIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _ExtendDropId;
        partial void OnExtendDropIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendDropIdChanged();
    
        /// <summary>
        /// Item text column, nullable like Title on ExtendDrop.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                // The true argument again allows null for this string.
                _ItemName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ItemName");
                OnItemNameChanged();
            }
        }
        private global::System.String _ItemName;
        partial void OnItemNameChanging(global::System.String value);
        partial void OnItemNameChanged();

        #endregion

        #region 导航属性
    
        /// <summary>
        /// Single-valued end of FK_ExtendDropItem_ExtendDrop and inverse of
        /// ExtendDrop.ExtendDropItem; XmlIgnore and SoapIgnore stop XML serialization from
        /// following it back up to the drop.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendDropItem_ExtendDrop", "ExtendDrop")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ExtendDrop ExtendDrop
        {
            get
            {
                // Returns Value of the EntityReference: the related ExtendDrop if it is in memory
                // for this relationship, otherwise whatever the context supplies, which is null
                // when nothing is loaded and lazy loading is off.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendDrop>("AutoWebSiteModel.FK_ExtendDropItem_ExtendDrop", "ExtendDrop").Value;
            }
            // Assigning an ExtendDrop relates the two entities, and the relationship manager also
            // puts this item into that drop's ExtendDropItem collection; assigning null removes
            // the relationship.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendDrop>("AutoWebSiteModel.FK_ExtendDropItem_ExtendDrop", "ExtendDrop").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, used to call Load or read IsLoaded and EntityKey;
        /// Browsable(false) hides it from design-time property grids.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ExtendDrop> ExtendDropReference
        {
            get
            {
                // Same relationship and role strings as the ExtendDrop property above, so both
                // properties work on one and the same reference object.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendDrop>("AutoWebSiteModel.FK_ExtendDropItem_ExtendDrop", "ExtendDrop");
            }
            set
            {
                // Null is ignored as in the collection setters; a non-null reference is attached
                // through InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendDrop>("AutoWebSiteModel.FK_ExtendDropItem_ExtendDrop", "ExtendDrop", value);
                }
            }
        }
    
        /// <summary>
        /// Values that point at this item through FK_ExtendDropValue_ExtendDropItem, the inverse of
        /// ExtendDropValue.ExtendDropItem.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendDropValue_ExtendDropItem", "ExtendDropValue")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ExtendDropValue> ExtendDropValue
        {
            get
            {
                // The relationship string here differs from the one on ExtendDrop.ExtendDropValue,
                // so the two collections are kept separately by the relationship manager.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExtendDropValue>("AutoWebSiteModel.FK_ExtendDropValue_ExtendDropItem", "ExtendDropValue");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExtendDropValue>("AutoWebSiteModel.FK_ExtendDropValue_ExtendDropItem", "ExtendDropValue", value);
                }
            }
        }

        #endregion
    }

	#endregion
	
	#region ExtendDropValue

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendDropValue")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExtendDropValue : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的 ExtendDropValue 对象。
        /// </summary>
        /// <param name="id">Id属性的初始值。</param>
        public static ExtendDropValue CreateExtendDropValue(global::System.Int32 id)
        {
            // Only Id is set; ExtendDropId, ExtendDropItemId and both references start null.
            ExtendDropValue extendDropValue = new ExtendDropValue();
            // Id 0 leaves the setter body unexecuted; other values run the full sequence.
            extendDropValue.Id = id;
            return extendDropValue;
        }

        #endregion
        #region 基本属性
        /// <summary>
        /// Key of ExtendDropValue, guarded the same way as the other Id properties.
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
        /// Nullable id of the drop this value refers to; null is accepted. Each of the two nullable
        /// id columns on this class has its own setter, and neither setter reads the other.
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
                // Stores null or the number as given; no range check is made on the id.
                _ExtendDropId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendDropId");
                OnExtendDropIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _ExtendDropId;
        partial void OnExtendDropIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendDropIdChanged();
    
        /// <summary>
        /// Nullable id of the ExtendDropItem this value refers to; like ExtendDropId it reports a
        /// change on every assignment.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ExtendDropItemId
        {
            get
            {
                return _ExtendDropItemId;
            }
            set
            {
                OnExtendDropItemIdChanging(value);
                ReportPropertyChanging("ExtendDropItemId");
                _ExtendDropItemId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendDropItemId");
                OnExtendDropItemIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _ExtendDropItemId;
        partial void OnExtendDropItemIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendDropItemIdChanged();

        #endregion

        #region 导航属性
    
        /// <summary>
        /// Reference to the drop via FK_ExtendDropValue_ExtendDrop; the inverse of
        /// ExtendDrop.ExtendDropValue.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendDropValue_ExtendDrop", "ExtendDrop")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ExtendDrop ExtendDrop
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendDrop>("AutoWebSiteModel.FK_ExtendDropValue_ExtendDrop", "ExtendDrop").Value;
            }
            // Setting this updates the drop's ExtendDropValue collection through relationship
            // fixup; null removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendDrop>("AutoWebSiteModel.FK_ExtendDropValue_ExtendDrop", "ExtendDrop").Value = value;
            }
        }
        /// <summary>
        /// Reference object behind the ExtendDrop property, hidden from designers by
        /// Browsable(false).
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ExtendDrop> ExtendDropReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendDrop>("AutoWebSiteModel.FK_ExtendDropValue_ExtendDrop", "ExtendDrop");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendDrop>("AutoWebSiteModel.FK_ExtendDropValue_ExtendDrop", "ExtendDrop", value);
                }
            }
        }
    
        /// <summary>
        /// Second reference, to an ExtendDropItem through FK_ExtendDropValue_ExtendDropItem; it
        /// lives in its own relationship, so setting one reference leaves the other unchanged.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendDropValue_ExtendDropItem", "ExtendDropItem")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ExtendDropItem ExtendDropItem
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendDropItem>("AutoWebSiteModel.FK_ExtendDropValue_ExtendDropItem", "ExtendDropItem").Value;
            }
            // Assigning an item also adds this value to that item's ExtendDropValue collection;
            // null removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendDropItem>("AutoWebSiteModel.FK_ExtendDropValue_ExtendDropItem", "ExtendDropItem").Value = value;
            }
        }
        /// <summary>
        /// EntityReference form of ExtendDropItem, with the same non-null-only setter as
        /// ExtendDropReference.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ExtendDropItem> ExtendDropItemReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendDropItem>("AutoWebSiteModel.FK_ExtendDropValue_ExtendDropItem", "ExtendDropItem");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendDropItem>("AutoWebSiteModel.FK_ExtendDropValue_ExtendDropItem", "ExtendDropItem", value);
                }
            }
        }
    
        /// <summary>
        /// Link entities of type Relation_Information_ExtendDropValue that point at this value.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendDropValue_ExtendDropValue", "Relation_Information_ExtendDropValue")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Relation_Information_ExtendDropValue> Relation_Information_ExtendDropValue
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Information_ExtendDropValue>("AutoWebSiteModel.FK_Relation_Information_ExtendDropValue_ExtendDropValue", "Relation_Information_ExtendDropValue");
            }
            set
            {
                // A null collection is skipped; only non-null collections are passed to
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Information_ExtendDropValue>("AutoWebSiteModel.FK_Relation_Information_ExtendDropValue_ExtendDropValue", "Relation_Information_ExtendDropValue", value);
                }
            }
        }

        #endregion
    }

	#endregion
	
	#region ExtendInt

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendInt")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExtendInt : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的 ExtendInt 对象。
        /// </summary>
        /// <param name="id">Id属性的初始值。</param>
        public static ExtendInt CreateExtendInt(global::System.Int32 id)
        {
            // Same factory shape as the drop types: a detached ExtendInt with Title null.
            ExtendInt extendInt = new ExtendInt();
            // A zero id leaves the setter untouched, since _Id already holds 0.
            extendInt.Id = id;
            return extendInt;
        }

        #endregion
        #region 基本属性
        /// <summary>
        /// Key of ExtendInt, guarded against same-value writes.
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
        /// Nullable title column; assigning null is accepted because of the true flag passed below.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                // No equality guard: every assignment runs both hooks and reports a change.
                OnTitleChanging(value);
                ReportPropertyChanging("Title");
                _Title = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
                OnTitleChanged();
            }
        }
        private global::System.String _Title;
        partial void OnTitleChanging(global::System.String value);
        partial void OnTitleChanged();

        #endregion

        #region 导航属性
    
        /// <summary>
        /// Integer values attached to this ExtendInt through FK_ExtendIntValue_ExtendInt, the
        /// inverse of ExtendIntValue.ExtendInt.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendIntValue_ExtendInt", "ExtendIntValue")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ExtendIntValue> ExtendIntValue
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExtendIntValue>("AutoWebSiteModel.FK_ExtendIntValue_ExtendInt", "ExtendIntValue");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExtendIntValue>("AutoWebSiteModel.FK_ExtendIntValue_ExtendInt", "ExtendIntValue", value);
                }
            }
        }
    
        /// <summary>
        /// The attributes are listed in a different order than on the other collections, but
        /// attribute order has no effect in C#, so behaviour matches.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendInt_ExtendInt", "Relation_Channel_ExtendInt")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Relation_Channel_ExtendInt> Relation_Channel_ExtendInt
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Channel_ExtendInt>("AutoWebSiteModel.FK_Relation_Channel_ExtendInt_ExtendInt", "Relation_Channel_ExtendInt");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Channel_ExtendInt>("AutoWebSiteModel.FK_Relation_Channel_ExtendInt_ExtendInt", "Relation_Channel_ExtendInt", value);
                }
            }
        }

        #endregion
    }

	#endregion
	
	#region ExtendIntValue

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendIntValue")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExtendIntValue : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的 ExtendIntValue 对象。
        /// </summary>
        /// <param name="id">Id属性的初始值。</param>
        public static ExtendIntValue CreateExtendIntValue(global::System.Int32 id)
        {
            // Returns a detached value with ExtendIntId and Value both null.
            ExtendIntValue extendIntValue = new ExtendIntValue();
            extendIntValue.Id = id;
            return extendIntValue;
        }

        #endregion
        #region 基本属性
        /// <summary>
        /// Key of ExtendIntValue, with the same equality guard as every other Id.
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
        /// Nullable id of the owning ExtendInt; null means no owner id is recorded.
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
        private global::System.Nullable<global::System.Int32> _ExtendIntId;
        partial void OnExtendIntIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendIntIdChanged();
    
        /// <summary>
        /// The stored integer itself. Because it is Nullable&lt;int&gt;, null and 0 are different
        /// states: assigning 0 stores 0, assigning null stores null, and both run the full notify
        /// sequence.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Value
        {
            get
            {
                return _Value;
            }
            set
            {
                OnValueChanging(value);
                ReportPropertyChanging("Value");
                // SetValidValue passes the nullable value through untouched, including null.
                _Value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Value");
                OnValueChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _Value;
        partial void OnValueChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnValueChanged();

        #endregion

        #region 导航属性
    
        /// <summary>
        /// Reference to the owning ExtendInt via FK_ExtendIntValue_ExtendInt; excluded from XML and
        /// SOAP serialization but kept for data contracts.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendIntValue_ExtendInt", "ExtendInt")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ExtendInt ExtendInt
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendInt>("AutoWebSiteModel.FK_ExtendIntValue_ExtendInt", "ExtendInt").Value;
            }
            // Assigning an ExtendInt also adds this value to its ExtendIntValue collection through
            // relationship fixup; null removes the relationship.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendInt>("AutoWebSiteModel.FK_ExtendIntValue_ExtendInt", "ExtendInt").Value = value;
            }
        }
        /// <summary>
        /// EntityReference behind the ExtendInt property, for Load and key inspection; hidden from
        /// designers.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ExtendInt> ExtendIntReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendInt>("AutoWebSiteModel.FK_ExtendIntValue_ExtendInt", "ExtendInt");
            }
            set
            {
                // Null assignments are ignored; non-null references go to
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendInt>("AutoWebSiteModel.FK_ExtendIntValue_ExtendInt", "ExtendInt", value);
                }
            }
        }
    
        /// <summary>
        /// Link entities of type Relation_Information_ExtendIntValue referencing this value.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendIntValue_ExtendIntValue", "Relation_Information_ExtendIntValue")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Relation_Information_ExtendIntValue> Relation_Information_ExtendIntValue
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Information_ExtendIntValue>("AutoWebSiteModel.FK_Relation_Information_ExtendIntValue_ExtendIntValue", "Relation_Information_ExtendIntValue");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Information_ExtendIntValue>("AutoWebSiteModel.FK_Relation_Information_ExtendIntValue_ExtendIntValue", "Relation_Information_ExtendIntValue", value);
                }
            }
        }

        #endregion
    }

	#endregion
	
	#region ExtendMoney

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendMoney")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExtendMoney : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的 ExtendMoney 对象。
        /// </summary>
        /// <param name="id">Id属性的初始值。</param>
        public static ExtendMoney CreateExtendMoney(global::System.Int32 id)
        {
            // Detached ExtendMoney with only the key set and Title null.
            ExtendMoney extendMoney = new ExtendMoney();
            extendMoney.Id = id;
            return extendMoney;
        }

        #endregion
        #region 基本属性
        /// <summary>
        /// Key of ExtendMoney; equal reassignments are skipped.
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
        /// Nullable title, stored through SetValidValue with null permitted.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                // Runs on every assignment, including one that repeats the current title.
                OnTitleChanging(value);
                ReportPropertyChanging("Title");
                _Title = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
                OnTitleChanged();
            }
        }
        private global::System.String _Title;
        partial void OnTitleChanging(global::System.String value);
        partial void OnTitleChanged();

        #endregion

        #region 导航属性
    
        /// <summary>
        /// Values attached to this ExtendMoney through FK_ExtendMoneyValue_ExtendMoney; serialized
        /// by data contracts, skipped by XML and SOAP serializers.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendMoneyValue_ExtendMoney", "ExtendMoneyValue")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ExtendMoneyValue> ExtendMoneyValue
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExtendMoneyValue>("AutoWebSiteModel.FK_ExtendMoneyValue_ExtendMoney", "ExtendMoneyValue");
            }
            set
            {
                // Null is ignored, leaving the existing collection in place.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExtendMoneyValue>("AutoWebSiteModel.FK_ExtendMoneyValue_ExtendMoney", "ExtendMoneyValue", value);
                }
            }
        }
    
        /// <summary>
        /// Link entities of type Relation_Channel_ExtendMoney that reference this ExtendMoney.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendMoney_ExtendMoney", "Relation_Channel_ExtendMoney")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Relation_Channel_ExtendMoney> Relation_Channel_ExtendMoney
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Channel_ExtendMoney>("AutoWebSiteModel.FK_Relation_Channel_ExtendMoney_ExtendMoney", "Relation_Channel_ExtendMoney");
            }
            set
            {
                // As in the other collection setters, only a non-null collection is initialised.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Channel_ExtendMoney>("AutoWebSiteModel.FK_Relation_Channel_ExtendMoney_ExtendMoney", "Relation_Channel_ExtendMoney", value);
                }
            }
        }

        #endregion
    }

	#endregion
	
		
	#endregion
}
