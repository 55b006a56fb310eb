/*
 * Declares six Entity Framework entity classes in the AutoWebSiteModel model: ExtendMoneyValue,
 * ExtendPicture, ExtendPictureValue, ExtendRadio, ExtendRadioItem and ExtendRadioValue, each
 * derived from EntityObject. Every scalar setter runs the same fixed sequence: a partial Changing
 * hook, ReportPropertyChanging, StructuralObject.SetValidValue into a private field,
 * ReportPropertyChanged, then a partial Changed hook. That order lets the ObjectContext change
 * tracker and any property-change listeners see each write. Navigation properties keep no fields
 * of their own; they fetch EntityReference or EntityCollection ends from the entity's
 * RelationshipManager by association and role name. When two classes name the same association,
 * they read and write one shared relationship. The static factory methods build detached instances
 * with only the key assigned.
 */
namespace AutoWebClass
{
    
    /// <summary>
    /// There are no comments for AutoWebSiteModel.ExtendMoneyValue in the schema.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendMoneyValue")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExtendMoneyValue : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ExtendMoneyValue object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static ExtendMoneyValue CreateExtendMoneyValue(global::System.Int32 id)
        {
            // The new instance is detached: no ObjectContext tracks it until a caller adds or
            // attaches it, so the notifications below reach only local listeners for now.
            ExtendMoneyValue extendMoneyValue = new ExtendMoneyValue();
            // Assigns through the Id setter rather than the field, so the guard and hooks apply.
            // For example, id 5 against the default _Id of 0 passes the inequality test and is
            // stored with full notifications. Id 0 equals the default, so the setter does nothing
            // at all.
            extendMoneyValue.Id = id;
            // The returned object still has ExtendMoneyId and Value set to null, and its
            // ExtendMoney reference and link collection are empty.
            return extendMoneyValue;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for Property Id in the schema.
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
                // The inequality guard turns a same-value assignment into a no-op, with no hooks
                // and no notifications. This matters for a key property: EF refuses key changes on
                // an entity tracked by a context inside ReportPropertyChanging. Re-assigning the
                // current key therefore must never reach that call.
                if (_Id != value)
                {
                    // Partial hook that receives the proposed key while _Id still holds the old
                    // one. If no other part of this partial class implements it, the compiler
                    // drops the call. An implementation that throws here stops the assignment
                    // before any notification.
                    OnIdChanging(value);
                    // This must precede the field write. It tells the tracker and PropertyChanging
                    // listeners that the old value is about to be replaced. For an attached
                    // entity's key, this is where the change is rejected with an exception, which
                    // leaves _Id untouched.
                    ReportPropertyChanging("Id");
                    // For a non-nullable Int32, SetValidValue returns its argument unchanged, so
                    // no conversion or range check happens on the key.
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Raised only after the field holds the new value, so the tracker records the
                    // new key and PropertyChanged handlers read the updated Id.
                    ReportPropertyChanged("Id");
                    // Runs last, after both notifications have completed, so an implementation
                    // sees the entity already in its updated state.
                    OnIdChanged();
                }
            }
        }
        /// <summary>
        /// Key storage. It starts at 0 on construction, which is why assigning 0 to a fresh
        /// instance is skipped by the guard.
        /// </summary>
        private global::System.Int32 _Id;
        /// <summary>
        /// Body-less partial declarations. Supplying a body in another part of this partial class
        /// is the supported way to add logic around the key write without touching this file.
        /// </summary>
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
        
        /// <summary>
        /// There are no comments for Property ExtendMoneyId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ExtendMoneyId
        {
            get
            {
                return _ExtendMoneyId;
            }
            // Unlike Id, this setter has no equality check. Assigning the value it already holds
            // still runs both hooks and both notifications.
            set
            {
                // The hook may receive null, because the attribute above marks this column
                // nullable.
                OnExtendMoneyIdChanging(value);
                ReportPropertyChanging("ExtendMoneyId");
                // SetValidValue passes a Nullable<Int32> through unchanged, null included. Nothing
                // here looks up an ExtendMoney with this number or compares it with the
                // ExtendMoney navigation property.
                _ExtendMoneyId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendMoneyId");
                OnExtendMoneyIdChanged();
            }
        }
        /// <summary>
        /// Null on a new instance, including one built by CreateExtendMoneyValue.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _ExtendMoneyId;
        partial void OnExtendMoneyIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendMoneyIdChanged();
        
        /// <summary>
        /// There are no comments for Property Value in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> Value
        {
            get
            {
                return _Value;
            }
            set
            {
                // At this point _Value still holds the previous decimal, so a hook implementation
                // can compare old and new before the write.
                OnValueChanging(value);
                ReportPropertyChanging("Value");
                // The decimal is stored exactly as given, or null, with no rounding, scale or
                // range check in this setter.
                _Value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Value");
                OnValueChanged();
            }
        }
        /// <summary>
        /// Null until first assigned.
        /// </summary>
        private global::System.Nullable<global::System.Decimal> _Value;
        partial void OnValueChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnValueChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// There are no comments for ExtendMoney in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendMoneyValue_ExtendMoney", "ExtendMoney")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        public ExtendMoney ExtendMoney
        {
            get
            {
                // Looks up the reference end by the qualified association name and the target role
                // name. Both strings must match the model metadata, or the RelationshipManager
                // throws. Value is the ExtendMoney currently held by that end, or null when it
                // holds none.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendMoney>("AutoWebSiteModel.FK_ExtendMoneyValue_ExtendMoney", "ExtendMoney").Value;
            }
            // Writing through the reference's Value lets EF apply relationship fix-up, so the
            // related ExtendMoney's side of FK_ExtendMoneyValue_ExtendMoney sees this entity too.
            // Assigning null removes the link from this end.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendMoney>("AutoWebSiteModel.FK_ExtendMoneyValue_ExtendMoney", "ExtendMoney").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for ExtendMoney in the schema.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ExtendMoney> ExtendMoneyReference
        {
            get
            {
                // Returns the EntityReference object itself rather than its Value. This gives
                // access to members such as Load and EntityKey. It is the same end that the
                // ExtendMoney property reads and writes.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendMoney>("AutoWebSiteModel.FK_ExtendMoneyValue_ExtendMoney", "ExtendMoney");
            }
            set
            {
                // A null assignment is ignored, so setting this property to null never clears the
                // link; use ExtendMoney = null for that. A non-null reference, such as one rebuilt
                // by DataContract deserialization, is bound to this entity by
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendMoney>("AutoWebSiteModel.FK_ExtendMoneyValue_ExtendMoney", "ExtendMoney", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for Relation_Information_ExtendMoneyValue in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendMoneyValue_ExtendMoneyValue", "Relation_Information_ExtendMoneyValue")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        public global::System.Data.Objects.DataClasses.EntityCollection<Relation_Information_ExtendMoneyValue> Relation_Information_ExtendMoneyValue
        {
            get
            {
                // Returns the live EntityCollection for this association end. Adding or removing
                // items on it changes the relationship directly. The XmlIgnore and SoapIgnore
                // attributes keep it out of XML and SOAP serialization, while DataMember keeps it
                // in data-contract output.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Information_ExtendMoneyValue>("AutoWebSiteModel.FK_Relation_Information_ExtendMoneyValue_ExtendMoneyValue", "Relation_Information_ExtendMoneyValue");
            }
            set
            {
                // As with ExtendMoneyReference, null is skipped and the existing collection stays
                // bound. A non-null collection is handed to InitializeRelatedCollection so it
                // becomes this entity's end of the association.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Information_ExtendMoneyValue>("AutoWebSiteModel.FK_Relation_Information_ExtendMoneyValue_ExtendMoneyValue", "Relation_Information_ExtendMoneyValue", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// There are no comments for AutoWebSiteModel.ExtendPicture in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendPicture")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExtendPicture : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ExtendPicture object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static ExtendPicture CreateExtendPicture(global::System.Int32 id)
        {
            // Same construction path as CreateExtendMoneyValue, but here Title, Width and Height
            // all start null.
            ExtendPicture extendPicture = new ExtendPicture();
            // CreateExtendPicture(0) leaves the instance exactly as new: the guard sees 0 equal to
            // 0, so no hook or notification fires. Any other id goes through the full sequence.
            extendPicture.Id = id;
            // Both navigation collections, ExtendPictureValue and Relation_Channel_ExtendPicture,
            // are empty on the returned detached object.
            return extendPicture;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for Property Id in the schema.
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
                // Same key guard as in ExtendMoneyValue. It lets a caller re-assign the current
                // key of an attached ExtendPicture without triggering EF's key-modification error.
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    // This is only reached when the key really differs, so each call to
                    // ReportPropertyChanged("Id") here marks a genuine key change.
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        /// <summary>
        /// Key storage, 0 by default.
        /// </summary>
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
        
        /// <summary>
        /// There are no comments for Property Title in the schema.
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
                // OnTitleChanging receives the incoming string, possibly null or empty, before
                // _Title is replaced.
                OnTitleChanging(value);
                ReportPropertyChanging("Title");
                // The second argument, true, declares the string nullable, so null is stored as
                // null. With false, SetValidValue would throw a ConstraintException for null.
                // Empty strings pass either way, and there is no length check here.
                _Title = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
                OnTitleChanged();
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.String _Title;
        partial void OnTitleChanging(global::System.String value);
        partial void OnTitleChanged();
        
        /// <summary>
        /// There are no comments for Property Width in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Width
        {
            get
            {
                return _Width;
            }
            set
            {
                // No equality guard, so setting Width to its current value still raises both
                // notifications.
                OnWidthChanging(value);
                ReportPropertyChanging("Width");
                // Stored as given. A zero or negative width is not rejected here, and null means
                // no value.
                _Width = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Width");
                OnWidthChanged();
            }
        }
        /// <summary>
        /// Null until assigned, independent of Height.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _Width;
        partial void OnWidthChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnWidthChanged();
        
        /// <summary>
        /// There are no comments for Property Height in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Height
        {
            get
            {
                return _Height;
            }
            set
            {
                // Height follows the same path as Width. The two setters are not linked, so
                // changing one never touches or validates the other.
                OnHeightChanging(value);
                ReportPropertyChanging("Height");
                _Height = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Height");
                OnHeightChanged();
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _Height;
        partial void OnHeightChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnHeightChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// There are no comments for ExtendPictureValue in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendPictureValue_ExtendPicture", "ExtendPictureValue")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        public global::System.Data.Objects.DataClasses.EntityCollection<ExtendPictureValue> ExtendPictureValue
        {
            get
            {
                // The association name FK_ExtendPictureValue_ExtendPicture is the same one that
                // ExtendPictureValue.ExtendPicture reads. Both properties are therefore opposite
                // ends of one relationship: adding v here makes v.ExtendPicture return this
                // ExtendPicture after fix-up, and the reverse also holds.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExtendPictureValue>("AutoWebSiteModel.FK_ExtendPictureValue_ExtendPicture", "ExtendPictureValue");
            }
            set
            {
                // Null is ignored. Only a non-null collection replaces the end held by this
                // entity's RelationshipManager.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExtendPictureValue>("AutoWebSiteModel.FK_ExtendPictureValue_ExtendPicture", "ExtendPictureValue", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for Relation_Channel_ExtendPicture in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendPicture_ExtendPicture", "Relation_Channel_ExtendPicture")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        public global::System.Data.Objects.DataClasses.EntityCollection<Relation_Channel_ExtendPicture> Relation_Channel_ExtendPicture
        {
            get
            {
                // The collection of Relation_Channel_ExtendPicture link entities for this picture.
                // It is empty on a new instance and filled as links are added, or loaded from a
                // context.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Channel_ExtendPicture>("AutoWebSiteModel.FK_Relation_Channel_ExtendPicture_ExtendPicture", "Relation_Channel_ExtendPicture");
            }
            set
            {
                // Same null-skip rule as the other collection setters in this file.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Channel_ExtendPicture>("AutoWebSiteModel.FK_Relation_Channel_ExtendPicture_ExtendPicture", "Relation_Channel_ExtendPicture", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// There are no comments for AutoWebSiteModel.ExtendPictureValue in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendPictureValue")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExtendPictureValue : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ExtendPictureValue object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static ExtendPictureValue CreateExtendPictureValue(global::System.Int32 id)
        {
            // Creates a detached ExtendPictureValue with ExtendPictureId and Value still null.
            ExtendPictureValue extendPictureValue = new ExtendPictureValue();
            // For example, id 12 differs from the default 0, so the setter stores it and raises Id
            // notifications. Because the instance is detached, no tracker reacts yet.
            extendPictureValue.Id = id;
            return extendPictureValue;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for Property Id in the schema.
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
                // Guarded like the other keys. An unchanged key produces no notifications, which
                // keeps same-value writes harmless on tracked entities.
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
        /// There are no comments for Property ExtendPictureId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ExtendPictureId
        {
            get
            {
                return _ExtendPictureId;
            }
            set
            {
                // No guard, so every assignment, including a repeated or null one, runs the hook
                // and notifications.
                OnExtendPictureIdChanging(value);
                ReportPropertyChanging("ExtendPictureId");
                // Stored as is. The setter does not compare it with ExtendPicture.Id on the
                // ExtendPicture navigation property, so the scalar and the reference are written
                // separately.
                _ExtendPictureId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendPictureId");
                OnExtendPictureIdChanged();
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _ExtendPictureId;
        partial void OnExtendPictureIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendPictureIdChanged();
        
        /// <summary>
        /// There are no comments for Property Value in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Value
        {
            get
            {
                return _Value;
            }
            set
            {
                // The hook sees the proposed string while _Value still holds the old one.
                OnValueChanging(value);
                ReportPropertyChanging("Value");
                // Passing true allows null. The string is kept verbatim, with no trimming or
                // length limit applied in this setter.
                _Value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Value");
                OnValueChanged();
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.String _Value;
        partial void OnValueChanging(global::System.String value);
        partial void OnValueChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// There are no comments for ExtendPicture in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendPictureValue_ExtendPicture", "ExtendPicture")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        public ExtendPicture ExtendPicture
        {
            get
            {
                // Reads the ExtendPicture end of FK_ExtendPictureValue_ExtendPicture, the
                // association whose other end is ExtendPicture.ExtendPictureValue. It returns null
                // when no picture is held.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendPicture>("AutoWebSiteModel.FK_ExtendPictureValue_ExtendPicture", "ExtendPicture").Value;
            }
            // For example, setting v.ExtendPicture = p and letting fix-up run places v in
            // p.ExtendPictureValue. A later v.ExtendPicture = null removes it from that
            // collection.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendPicture>("AutoWebSiteModel.FK_ExtendPictureValue_ExtendPicture", "ExtendPicture").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for ExtendPicture in the schema.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ExtendPicture> ExtendPictureReference
        {
            get
            {
                // Same reference object that the ExtendPicture property wraps. Use it to reach
                // Load or the related EntityKey without touching Value.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendPicture>("AutoWebSiteModel.FK_ExtendPictureValue_ExtendPicture", "ExtendPicture");
            }
            set
            {
                // Null is skipped, so ExtendPictureReference = null leaves the existing reference
                // bound.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendPicture>("AutoWebSiteModel.FK_ExtendPictureValue_ExtendPicture", "ExtendPicture", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for Relation_Information_ExtendPictureValue in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendPictureValue_ExtendPictureValue", "Relation_Information_ExtendPictureValue")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        public global::System.Data.Objects.DataClasses.EntityCollection<Relation_Information_ExtendPictureValue> Relation_Information_ExtendPictureValue
        {
            get
            {
                // The live collection of Relation_Information_ExtendPictureValue entities tied to
                // this value. Edits to it change the relationship.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Information_ExtendPictureValue>("AutoWebSiteModel.FK_Relation_Information_ExtendPictureValue_ExtendPictureValue", "Relation_Information_ExtendPictureValue");
            }
            set
            {
                // Only a non-null collection is bound; null leaves the current one in place.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Information_ExtendPictureValue>("AutoWebSiteModel.FK_Relation_Information_ExtendPictureValue_ExtendPictureValue", "Relation_Information_ExtendPictureValue", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// There are no comments for AutoWebSiteModel.ExtendRadio in the schema.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendRadio")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExtendRadio : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ExtendRadio object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static ExtendRadio CreateExtendRadio(global::System.Int32 id)
        {
            // Produces a detached ExtendRadio whose Title is null and whose three collections are
            // empty.
            ExtendRadio extendRadio = new ExtendRadio();
            // For example, CreateExtendRadio(3) stores 3 through the guarded setter.
            // CreateExtendRadio(0) raises no notifications, since 0 is already the field's value.
            extendRadio.Id = id;
            return extendRadio;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for Property Id in the schema.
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
                // Key guard identical to the other entities. Skipping equal values avoids EF's
                // refusal to modify the key of a tracked entity.
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    // Reached only for a real key change.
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
        /// There are no comments for Property Title in the schema.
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
                // Receives the incoming title, which may be null, before the field changes.
                OnTitleChanging(value);
                ReportPropertyChanging("Title");
                // The true flag permits null. A false flag would make SetValidValue throw on null
                // instead of storing it.
                _Title = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
                OnTitleChanged();
            }
        }
        private global::System.String _Title;
        partial void OnTitleChanging(global::System.String value);
        partial void OnTitleChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// There are no comments for ExtendRadioItem in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendRadioItem_ExtendRadio", "ExtendRadioItem")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        public global::System.Data.Objects.DataClasses.EntityCollection<ExtendRadioItem> ExtendRadioItem
        {
            get
            {
                // Opposite end of FK_ExtendRadioItem_ExtendRadio, the association that
                // ExtendRadioItem.ExtendRadio reads. An item added here reports this radio from
                // its ExtendRadio property after fix-up.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExtendRadioItem>("AutoWebSiteModel.FK_ExtendRadioItem_ExtendRadio", "ExtendRadioItem");
            }
            set
            {
                // Null is ignored, so the radio's item collection cannot be detached by assigning
                // null.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExtendRadioItem>("AutoWebSiteModel.FK_ExtendRadioItem_ExtendRadio", "ExtendRadioItem", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for ExtendRadioValue in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendRadioValue_ExtendRadio", "ExtendRadioValue")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        public global::System.Data.Objects.DataClasses.EntityCollection<ExtendRadioValue> ExtendRadioValue
        {
            get
            {
                // Opposite end of FK_ExtendRadioValue_ExtendRadio, which
                // ExtendRadioValue.ExtendRadio reads. This collection only reflects values linked
                // directly to the radio, not values reached through an ExtendRadioItem.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExtendRadioValue>("AutoWebSiteModel.FK_ExtendRadioValue_ExtendRadio", "ExtendRadioValue");
            }
            set
            {
                // Same null-skip rule as ExtendRadioItem above.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExtendRadioValue>("AutoWebSiteModel.FK_ExtendRadioValue_ExtendRadio", "ExtendRadioValue", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for Relation_Channel_ExtendRadio in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendRadio_ExtendRadio", "Relation_Channel_ExtendRadio")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        public global::System.Data.Objects.DataClasses.EntityCollection<Relation_Channel_ExtendRadio> Relation_Channel_ExtendRadio
        {
            get
            {
                // Collection of Relation_Channel_ExtendRadio link entities for this radio,
                // obtained from the RelationshipManager on each call rather than cached in a
                // field.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Channel_ExtendRadio>("AutoWebSiteModel.FK_Relation_Channel_ExtendRadio_ExtendRadio", "Relation_Channel_ExtendRadio");
            }
            set
            {
                // A non-null collection is bound with InitializeRelatedCollection; null changes
                // nothing.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Channel_ExtendRadio>("AutoWebSiteModel.FK_Relation_Channel_ExtendRadio_ExtendRadio", "Relation_Channel_ExtendRadio", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// There are no comments for AutoWebSiteModel.ExtendRadioItem in the schema.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendRadioItem")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExtendRadioItem : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ExtendRadioItem object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static ExtendRadioItem CreateExtendRadioItem(global::System.Int32 id)
        {
            // Detached ExtendRadioItem with ExtendRadioId and ItemName still null.
            ExtendRadioItem extendRadioItem = new ExtendRadioItem();
            // For example, id 7 passes the guard against the default 0 and is stored; id 0 is
            // skipped.
            extendRadioItem.Id = id;
            return extendRadioItem;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for Property Id in the schema.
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
                // Same-value guard on the key, as in every entity here.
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
        /// There are no comments for Property ExtendRadioId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ExtendRadioId
        {
            get
            {
                return _ExtendRadioId;
            }
            set
            {
                // No guard, so repeating the current ExtendRadioId still notifies.
                OnExtendRadioIdChanging(value);
                ReportPropertyChanging("ExtendRadioId");
                // Stored as given, or null. Nothing here keeps it in step with the ExtendRadio
                // navigation property; each is assigned on its own.
                _ExtendRadioId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendRadioId");
                OnExtendRadioIdChanged();
            }
        }
        /// <summary>
        /// Null on a new item.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _ExtendRadioId;
        partial void OnExtendRadioIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendRadioIdChanged();
        
        /// <summary>
        /// There are no comments for Property ItemName in the schema.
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
                // The hook sees the proposed name while _ItemName still holds the previous one.
                OnItemNameChanging(value);
                ReportPropertyChanging("ItemName");
                // The true flag allows a null name, and the string is otherwise stored unchanged.
                _ItemName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ItemName");
                OnItemNameChanged();
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.String _ItemName;
        partial void OnItemNameChanging(global::System.String value);
        partial void OnItemNameChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// There are no comments for ExtendRadio in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendRadioItem_ExtendRadio", "ExtendRadio")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        public ExtendRadio ExtendRadio
        {
            get
            {
                // Reads this item's end of FK_ExtendRadioItem_ExtendRadio, which is paired with
                // the ExtendRadio.ExtendRadioItem collection. It returns null when no radio is
                // held.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendRadio>("AutoWebSiteModel.FK_ExtendRadioItem_ExtendRadio", "ExtendRadio").Value;
            }
            // For example, assigning item.ExtendRadio = r adds the item to r.ExtendRadioItem
            // through fix-up, and assigning another radio moves it to that radio's collection.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendRadio>("AutoWebSiteModel.FK_ExtendRadioItem_ExtendRadio", "ExtendRadio").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for ExtendRadio in the schema.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ExtendRadio> ExtendRadioReference
        {
            get
            {
                // Exposes the reference end itself, the same one the ExtendRadio property wraps,
                // for Load or EntityKey access.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendRadio>("AutoWebSiteModel.FK_ExtendRadioItem_ExtendRadio", "ExtendRadio");
            }
            set
            {
                // Null is skipped; only a non-null reference is bound to this item.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendRadio>("AutoWebSiteModel.FK_ExtendRadioItem_ExtendRadio", "ExtendRadio", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for ExtendRadioValue in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendRadioValue_ExtendRadioItem", "ExtendRadioValue")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        public global::System.Data.Objects.DataClasses.EntityCollection<ExtendRadioValue> ExtendRadioValue
        {
            get
            {
                // Opposite end of FK_ExtendRadioValue_ExtendRadioItem, which
                // ExtendRadioValue.ExtendRadioItem reads. A value appears here once its
                // ExtendRadioItem points at this item.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExtendRadioValue>("AutoWebSiteModel.FK_ExtendRadioValue_ExtendRadioItem", "ExtendRadioValue");
            }
            set
            {
                // Same null-skip rule as the other collection setters.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExtendRadioValue>("AutoWebSiteModel.FK_ExtendRadioValue_ExtendRadioItem", "ExtendRadioValue", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// There are no comments for AutoWebSiteModel.ExtendRadioValue in the schema.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendRadioValue")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExtendRadioValue : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ExtendRadioValue object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static ExtendRadioValue CreateExtendRadioValue(global::System.Int32 id)
        {
            // Detached ExtendRadioValue with ExtendRadioId and ExtendRadioItemId both null and no
            // related entities.
            ExtendRadioValue extendRadioValue = new ExtendRadioValue();
            // For example, id 20 differs from 0 and is stored with notifications; id 0 leaves the
            // instance untouched.
            extendRadioValue.Id = id;
            return extendRadioValue;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for Property Id in the schema.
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
                // Key guard as elsewhere; equal keys cause no notifications.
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
        /// There are no comments for Property ExtendRadioId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ExtendRadioId
        {
            get
            {
                return _ExtendRadioId;
            }
            set
            {
                // Runs on every assignment, because this setter has no equality check.
                OnExtendRadioIdChanging(value);
                ReportPropertyChanging("ExtendRadioId");
                // Stored verbatim. It is independent of both ExtendRadioItemId and the ExtendRadio
                // navigation property; none of them is updated or checked here.
                _ExtendRadioId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendRadioId");
                OnExtendRadioIdChanged();
            }
        }
        /// <summary>
        /// Null on a new value.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _ExtendRadioId;
        partial void OnExtendRadioIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendRadioIdChanged();
        
        /// <summary>
        /// There are no comments for Property ExtendRadioItemId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ExtendRadioItemId
        {
            get
            {
                return _ExtendRadioItemId;
            }
            set
            {
                // The hook receives the proposed item id, possibly null, before the field changes.
                OnExtendRadioItemIdChanging(value);
                ReportPropertyChanging("ExtendRadioItemId");
                // Stored as given. Nothing here checks that the item with this id belongs to the
                // radio named by ExtendRadioId.
                _ExtendRadioItemId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendRadioItemId");
                OnExtendRadioItemIdChanged();
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _ExtendRadioItemId;
        partial void OnExtendRadioItemIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendRadioItemIdChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// There are no comments for ExtendRadio in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendRadioValue_ExtendRadio", "ExtendRadio")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        public ExtendRadio ExtendRadio
        {
            get
            {
                // Reads the end of FK_ExtendRadioValue_ExtendRadio, paired with
                // ExtendRadio.ExtendRadioValue. This is a direct link, separate from the radio
                // reachable through ExtendRadioItem.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendRadio>("AutoWebSiteModel.FK_ExtendRadioValue_ExtendRadio", "ExtendRadio").Value;
            }
            // Setting this moves the value between radios' ExtendRadioValue collections through
            // fix-up. It does not change ExtendRadioItem.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendRadio>("AutoWebSiteModel.FK_ExtendRadioValue_ExtendRadio", "ExtendRadio").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for ExtendRadio in the schema.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ExtendRadio> ExtendRadioReference
        {
            get
            {
                // The reference end wrapped by the ExtendRadio property, for Load or key access.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendRadio>("AutoWebSiteModel.FK_ExtendRadioValue_ExtendRadio", "ExtendRadio");
            }
            set
            {
                // Null is ignored; a non-null reference is bound through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendRadio>("AutoWebSiteModel.FK_ExtendRadioValue_ExtendRadio", "ExtendRadio", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for ExtendRadioItem in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendRadioValue_ExtendRadioItem", "ExtendRadioItem")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        public ExtendRadioItem ExtendRadioItem
        {
            get
            {
                // Reads the end of FK_ExtendRadioValue_ExtendRadioItem, paired with
                // ExtendRadioItem.ExtendRadioValue. It returns null when no item is held.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendRadioItem>("AutoWebSiteModel.FK_ExtendRadioValue_ExtendRadioItem", "ExtendRadioItem").Value;
            }
            // For example, v.ExtendRadioItem = i places v in i.ExtendRadioValue but leaves
            // v.ExtendRadio as it was, so the two links are set separately.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendRadioItem>("AutoWebSiteModel.FK_ExtendRadioValue_ExtendRadioItem", "ExtendRadioItem").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for ExtendRadioItem in the schema.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ExtendRadioItem> ExtendRadioItemReference
        {
            get
            {
                // Same reference object that the ExtendRadioItem property wraps.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendRadioItem>("AutoWebSiteModel.FK_ExtendRadioValue_ExtendRadioItem", "ExtendRadioItem");
            }
            set
            {
                // Only a non-null reference replaces the bound end; null is skipped.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendRadioItem>("AutoWebSiteModel.FK_ExtendRadioValue_ExtendRadioItem", "ExtendRadioItem", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for Relation_Information_ExtendRadioValue in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendRadioValue_ExtendRadioValue", "Relation_Information_ExtendRadioValue")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        public global::System.Data.Objects.DataClasses.EntityCollection<Relation_Information_ExtendRadioValue> Relation_Information_ExtendRadioValue
        {
            get
            {
                // The live collection of Relation_Information_ExtendRadioValue entities for this
                // value. Edits to it change the relationship directly.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relation_Information_ExtendRadioValue>("AutoWebSiteModel.FK_Relation_Information_ExtendRadioValue_ExtendRadioValue", "Relation_Information_ExtendRadioValue");
            }
            set
            {
                // Null leaves the current collection bound. A non-null collection becomes this
                // entity's end through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relation_Information_ExtendRadioValue>("AutoWebSiteModel.FK_Relation_Information_ExtendRadioValue_ExtendRadioValue", "Relation_Information_ExtendRadioValue", value);
                }
            }
        }

        #endregion
    }

}
