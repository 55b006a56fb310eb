/*
 * Defines six Entity Framework entity classes of the AutoWebSiteModel model; each derives from
 * EntityObject so that an ObjectContext can track, load and save it. Scalar properties keep their
 * value in a private field and wrap each write in one sequence: a partial Changing hook,
 * ReportPropertyChanging, StructuralObject.SetValidValue, ReportPropertyChanged, then a partial
 * Changed hook. Navigation properties have no fields of their own; they ask the entity's
 * RelationshipManager for the collection or reference of a named association and role, so both
 * ends of a relationship share one tracked state. Static Create methods build a detached instance
 * with its non-nullable values set. Warning 1591 (missing XML comments on public members) is
 * switched off for the whole span.
 */
#pragma warning disable 1591

using System;

namespace AutoWebClass
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendText")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExtendText : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new ExtendText object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static ExtendText CreateExtendText(global::System.Int32 id)
        {
            // ExtendText pairs an integer key with an optional title and reaches two collections
            // of related rows. DataContract with IsReference set makes DataContractSerializer
            // write each object once and refer back to it later, so the two-way links between an
            // ExtendText and its ExtendTextValue rows don't loop during serialization. The factory
            // uses the parameterless constructor and fills the key through the property, so hooks
            // and notifications run as for any other assignment.
            global::AutoWebClass.ExtendText extendText = new global::AutoWebClass.ExtendText();
            // A new object starts with _Id at 0, so CreateExtendText(0) finds the guard false and
            // runs nothing, while CreateExtendText(7) runs OnIdChanging(7), reports the change,
            // stores 7 and then runs OnIdChanged.
            extendText.Id = id;
            // The result is detached: it isn't added to any context here and is saved only once
            // the caller adds or attaches it. Title stays null and both collections start empty.
            return extendText;
        }

        /// <summary>
        /// Backing field for the entity key. Writes should go through Id; assigning the field
        /// directly skips the hooks and leaves the change tracker unaware of the new value.
        /// </summary>
        private global::System.Int32 _Id;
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
                // The equality guard turns assigning the current key into a no-op: no hook runs
                // and nothing is reported. Entity Framework rejects key changes on an entity it
                // already tracks as existing, so the guard lets a same-value write pass without
                // reaching the tracker.
                if (_Id != value)
                {
                    // OnIdChanging receives the incoming value while _Id still holds the old one,
                    // so an implementation can compare the two, or throw to stop the change before
                    // anything is reported.
                    OnIdChanging(value);
                    // Raises PropertyChanging and, when a context tracks this object, lets the
                    // tracker capture the value before it changes; with no context only the event
                    // fires.
                    ReportPropertyChanging("Id");
                    // For a non-nullable int, SetValidValue returns the value as given; there is
                    // no range check, so zero and negative keys are stored too.
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Must follow the field write, because PropertyChanged listeners and the
                    // tracker read the new value through the property at this point.
                    ReportPropertyChanged("Id");
                    // Runs last, after both notifications, so an implementation sees the value
                    // already stored and reported.
                    OnIdChanged();
                }
            }
        }
        /// <summary>
        /// Partial method declarations. When no other part of this partial class gives them a body,
        /// the language removes each call, argument evaluation included, and the setter then does
        /// only the reporting and the store.
        /// </summary>
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// Backing field for Title; null until assigned, since neither the constructor nor the
        /// factory sets it.
        /// </summary>
        private global::System.String _Title;
        /// <summary>
        /// No Metadata Documentation available.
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
                // Title has no equality guard, unlike Id: assigning the same string again still
                // runs both hooks and raises both notifications, so the tracker is told of a
                // change even when the text is identical.
                OnTitleChanging(value);
                ReportPropertyChanging("Title");
                // The second argument true declares the property nullable, so a null title is
                // stored without error. No length or content rule is applied here.
                _Title = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
                OnTitleChanged();
            }
        }
        /// <summary>
        /// Hooks for Title, called in the same order as the Id pair; without a body they cost
        /// nothing.
        /// </summary>
        partial void OnTitleChanging(global::System.String value);
        partial void OnTitleChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendTextValue_ExtendText", "ExtendTextValue")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::AutoWebClass.ExtendTextValue> ExtendTextValue
        {
            // XmlIgnore and SoapIgnore keep XmlSerializer and SOAP formatting from following this
            // link, while DataMember still includes it for DataContractSerializer.
            get
            {
                // Each read asks the RelationshipManager for the ExtendTextValue end of
                // FK_ExtendTextValue_ExtendText, and the manager hands back the same collection
                // object on later reads, so adding an ExtendTextValue here also sets that value's
                // ExtendText property.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::AutoWebClass.ExtendTextValue>("AutoWebSiteModel.FK_ExtendTextValue_ExtendText", "ExtendTextValue");
            }
            set
            {
                // A null assignment is ignored and keeps the current collection; a non-null one
                // goes to InitializeRelatedCollection, which is how a deserializer can install the
                // collection it rebuilt.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::AutoWebClass.ExtendTextValue>("AutoWebSiteModel.FK_ExtendTextValue_ExtendText", "ExtendTextValue", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendText_ExtendText", "Relation_Channel_ExtendText")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::AutoWebClass.Relation_Channel_ExtendText> Relation_Channel_ExtendText
        {
            get
            {
                // Same lookup for the Relation_Channel_ExtendText rows. The string gives the
                // association with its AutoWebSiteModel prefix while the attribute passes
                // namespace and name separately; both denote
                // FK_Relation_Channel_ExtendText_ExtendText, so renaming the association means
                // changing both places.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::AutoWebClass.Relation_Channel_ExtendText>("AutoWebSiteModel.FK_Relation_Channel_ExtendText_ExtendText", "Relation_Channel_ExtendText");
            }
            set
            {
                // Null is ignored here as well, so this setter can't clear the rows; remove them
                // through the collection returned by the getter instead.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::AutoWebClass.Relation_Channel_ExtendText>("AutoWebSiteModel.FK_Relation_Channel_ExtendText_ExtendText", "Relation_Channel_ExtendText", value);
                }
            }
        }

    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendTextarea")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExtendTextarea : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new ExtendTextarea object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static ExtendTextarea CreateExtendTextarea(global::System.Int32 id)
        {
            // ExtendTextarea has the same layout as ExtendText: an integer key, a nullable title
            // and two collections, here of ExtendTextareaValue rows and
            // Relation_Channel_ExtendTextarea rows. The factory likewise builds a detached object
            // and sets only the key.
            global::AutoWebClass.ExtendTextarea extendTextarea = new global::AutoWebClass.ExtendTextarea();
            // Goes through the Id setter, so for id 0 nothing fires because the field already
            // holds 0.
            extendTextarea.Id = id;
            return extendTextarea;
        }
        /// <summary>
        /// Key backing field; reads 0 until a different value is written through Id.
        /// </summary>
        private global::System.Int32 _Id;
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
                // Only a different key runs the hook, the reports and the store; same-value writes
                // leave both the field and the tracker untouched.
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
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// Nullable title field; stays null unless assigned.
        /// </summary>
        private global::System.String _Title;
        /// <summary>
        /// No Metadata Documentation available.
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
                // Unguarded: every assignment, even of the current text, runs the full hook and
                // notification sequence.
                OnTitleChanging(value);
                ReportPropertyChanging("Title");
                // true allows null; an empty string is stored as given and stays distinct from
                // null.
                _Title = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
                OnTitleChanged();
            }
        }
        partial void OnTitleChanging(global::System.String value);
        partial void OnTitleChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendTextareaValue_ExtendTextarea", "ExtendTextareaValue")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::AutoWebClass.ExtendTextareaValue> ExtendTextareaValue
        {
            get
            {
                // Reads the ExtendTextareaValue end of FK_ExtendTextareaValue_ExtendTextarea.
                // ExtendTextareaValue.ExtendTextarea reads the same association from the other
                // side, so adding a value here and setting that value's ExtendTextarea give the
                // same result.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::AutoWebClass.ExtendTextareaValue>("AutoWebSiteModel.FK_ExtendTextareaValue_ExtendTextarea", "ExtendTextareaValue");
            }
            set
            {
                // Null is dropped; a non-null collection is used to initialize the related end.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::AutoWebClass.ExtendTextareaValue>("AutoWebSiteModel.FK_ExtendTextareaValue_ExtendTextarea", "ExtendTextareaValue", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendTextarea_ExtendTextarea", "Relation_Channel_ExtendTextarea")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::AutoWebClass.Relation_Channel_ExtendTextarea> Relation_Channel_ExtendTextarea
        {
            get
            {
                // Reads the Relation_Channel_ExtendTextarea end of its own association; this class
                // reaches only the link rows, with no property of its own for anything beyond
                // them.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::AutoWebClass.Relation_Channel_ExtendTextarea>("AutoWebSiteModel.FK_Relation_Channel_ExtendTextarea_ExtendTextarea", "Relation_Channel_ExtendTextarea");
            }
            set
            {
                // Same null rule as the other collection setters: only a non-null value has any
                // effect.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::AutoWebClass.Relation_Channel_ExtendTextarea>("AutoWebSiteModel.FK_Relation_Channel_ExtendTextarea_ExtendTextarea", "Relation_Channel_ExtendTextarea", value);
                }
            }
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendTextareaValue")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExtendTextareaValue : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new ExtendTextareaValue object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static ExtendTextareaValue CreateExtendTextareaValue(global::System.Int32 id)
        {
            // ExtendTextareaValue stores one text value, can point to a single ExtendTextarea, and
            // is itself reached from Relation_Information_ExtendTextareaValue rows. Only the key
            // is set by the factory; ExtendTextareaId and Value stay null.
            global::AutoWebClass.ExtendTextareaValue extendTextareaValue = new global::AutoWebClass.ExtendTextareaValue();
            // For id 5 the key goes from 0 to 5 with both reports in between; for id 0 the guard
            // skips everything.
            extendTextareaValue.Id = id;
            return extendTextareaValue;
        }
        private global::System.Int32 _Id;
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
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// Nullable integer field: null means no number stored. No code in this class copies
        /// between it and the ExtendTextarea navigation property, so here the two are written
        /// independently.
        /// </summary>
        private Nullable<global::System.Int32> _ExtendTextareaId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ExtendTextareaId
        {
            get
            {
                return _ExtendTextareaId;
            }
            set
            {
                // Unguarded like Title: writing null over null still runs the hooks and both
                // reports.
                OnExtendTextareaIdChanging(value);
                ReportPropertyChanging("ExtendTextareaId");
                // SetValidValue passes a Nullable<int> through unchanged, null included.
                _ExtendTextareaId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendTextareaId");
                OnExtendTextareaIdChanged();
            }
        }
        partial void OnExtendTextareaIdChanging(Nullable<global::System.Int32> value);
        partial void OnExtendTextareaIdChanged();
    
        /// <summary>
        /// Text field for Value; nullable, with no limit applied in this code.
        /// </summary>
        private global::System.String _Value;
        /// <summary>
        /// No Metadata Documentation available.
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
                OnValueChanging(value);
                ReportPropertyChanging("Value");
                // true lets null through; as with Title, no trimming or length check happens.
                _Value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Value");
                OnValueChanged();
            }
        }
        partial void OnValueChanging(global::System.String value);
        partial void OnValueChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendTextareaValue_ExtendTextarea", "ExtendTextarea")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::AutoWebClass.ExtendTextarea ExtendTextarea
        {
            get
            {
                // Dereferences the EntityReference's Value, so it returns null both when no
                // ExtendTextarea is related and when the related one hasn't been loaded;
                // ExtendTextareaReference, with its IsLoaded and Load members, tells these apart.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendTextarea>("AutoWebSiteModel.FK_ExtendTextareaValue_ExtendTextarea", "ExtendTextarea").Value;
            }
            // Assigning sets the reference end directly: a new ExtendTextarea also adds this value
            // to that object's ExtendTextareaValue collection and drops it from the previous
            // one's, and null removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendTextarea>("AutoWebSiteModel.FK_ExtendTextareaValue_ExtendTextarea", "ExtendTextarea").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::AutoWebClass.ExtendTextarea> ExtendTextareaReference
        {
            get
            {
                // Exposes the reference end itself, for explicit loading or for working with the
                // related key; Browsable(false) keeps it out of designer property grids.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendTextarea>("AutoWebSiteModel.FK_ExtendTextareaValue_ExtendTextarea", "ExtendTextarea");
            }
            set
            {
                // Unlike the ExtendTextarea setter, null here is ignored rather than clearing the
                // link; a non-null reference goes through InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::AutoWebClass.ExtendTextarea>("AutoWebSiteModel.FK_ExtendTextareaValue_ExtendTextarea", "ExtendTextarea", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendTextareaValue_ExtendTextareaValue", "Relation_Information_ExtendTextareaValue")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::AutoWebClass.Relation_Information_ExtendTextareaValue> Relation_Information_ExtendTextareaValue
        {
            get
            {
                // Collection end of
                // FK_Relation_Information_ExtendTextareaValue_ExtendTextareaValue; each row added
                // here gets this value on its side of the association.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::AutoWebClass.Relation_Information_ExtendTextareaValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTextareaValue_ExtendTextareaValue", "Relation_Information_ExtendTextareaValue");
            }
            set
            {
                // Null leaves the existing collection in place.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::AutoWebClass.Relation_Information_ExtendTextareaValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTextareaValue_ExtendTextareaValue", "Relation_Information_ExtendTextareaValue", value);
                }
            }
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendTextValue")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExtendTextValue : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new ExtendTextValue object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static ExtendTextValue CreateExtendTextValue(global::System.Int32 id)
        {
            // ExtendTextValue is shaped like ExtendTextareaValue: a key, a nullable ExtendTextId,
            // a nullable Value, one ExtendText reference and a collection of
            // Relation_Information_ExtendTextValue rows.
            global::AutoWebClass.ExtendTextValue extendTextValue = new global::AutoWebClass.ExtendTextValue();
            // Key set through the setter, so the guard, hooks and reports apply exactly as for
            // later assignments.
            extendTextValue.Id = id;
            return extendTextValue;
        }
        private global::System.Int32 _Id;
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
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// Nullable id field; nothing in this class ties it to the ExtendText reference.
        /// </summary>
        private Nullable<global::System.Int32> _ExtendTextId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ExtendTextId
        {
            get
            {
                return _ExtendTextId;
            }
            set
            {
                OnExtendTextIdChanging(value);
                ReportPropertyChanging("ExtendTextId");
                // Null and any int are accepted; no lookup checks that an ExtendText with this
                // number exists.
                _ExtendTextId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendTextId");
                OnExtendTextIdChanged();
            }
        }
        partial void OnExtendTextIdChanging(Nullable<global::System.Int32> value);
        partial void OnExtendTextIdChanged();
    
        private global::System.String _Value;
        /// <summary>
        /// No Metadata Documentation available.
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
                OnValueChanging(value);
                ReportPropertyChanging("Value");
                // Null accepted through the true argument; the text is stored exactly as passed.
                _Value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Value");
                OnValueChanged();
            }
        }
        partial void OnValueChanging(global::System.String value);
        partial void OnValueChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendTextValue_ExtendText", "ExtendText")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::AutoWebClass.ExtendText ExtendText
        {
            get
            {
                // Returns the related ExtendText, or null when there is none or it hasn't been
                // loaded into this object yet.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendText>("AutoWebSiteModel.FK_ExtendTextValue_ExtendText", "ExtendText").Value;
            }
            // Setting a different ExtendText moves this value from the old one's ExtendTextValue
            // collection to the new one's; null just breaks the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendText>("AutoWebSiteModel.FK_ExtendTextValue_ExtendText", "ExtendText").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::AutoWebClass.ExtendText> ExtendTextReference
        {
            get
            {
                // The reference object behind ExtendText, for explicit loading or inspecting the
                // relationship without reading the related entity.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendText>("AutoWebSiteModel.FK_ExtendTextValue_ExtendText", "ExtendText");
            }
            set
            {
                // Null is ignored here, unlike in the ExtendText setter; non-null values
                // initialize the reference end.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::AutoWebClass.ExtendText>("AutoWebSiteModel.FK_ExtendTextValue_ExtendText", "ExtendText", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Information_ExtendTextValueId_ExtendTextValue", "Relation_Information_ExtendTextValue")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::AutoWebClass.Relation_Information_ExtendTextValue> Relation_Information_ExtendTextValue
        {
            get
            {
                // The association name contains ExtendTextValueId while the role is
                // Relation_Information_ExtendTextValue; the string is matched by name rather than
                // derived from the types, so it has to be copied exactly.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::AutoWebClass.Relation_Information_ExtendTextValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTextValueId_ExtendTextValue", "Relation_Information_ExtendTextValue");
            }
            set
            {
                // Same null handling as every other collection setter in this span.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::AutoWebClass.Relation_Information_ExtendTextValue>("AutoWebSiteModel.FK_Relation_Information_ExtendTextValueId_ExtendTextValue", "Relation_Information_ExtendTextValue", value);
                }
            }
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendTree")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExtendTree : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new ExtendTree object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static ExtendTree CreateExtendTree(global::System.Int32 id)
        {
            // ExtendTree holds a key and a title and reaches three collections: its ExtendTreeItem
            // entries, ExtendTreeValue rows and Relation_Channel_ExtendTree rows.
            global::AutoWebClass.ExtendTree extendTree = new global::AutoWebClass.ExtendTree();
            // Only the key is assigned; Title remains null and the collections empty.
            extendTree.Id = id;
            return extendTree;
        }
        private global::System.Int32 _Id;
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
                // Guarded like the other keys, so rewriting the same Id does nothing.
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
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// Nullable title text for the tree.
        /// </summary>
        private global::System.String _Title;
        /// <summary>
        /// No Metadata Documentation available.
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
                // No guard: each write fires the Title hooks and reports, even for an unchanged
                // value.
                OnTitleChanging(value);
                ReportPropertyChanging("Title");
                // true allows a null title.
                _Title = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
                OnTitleChanged();
            }
        }
        partial void OnTitleChanging(global::System.String value);
        partial void OnTitleChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendTreeItem_ExtendTree", "ExtendTreeItem")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::AutoWebClass.ExtendTreeItem> ExtendTreeItem
        {
            get
            {
                // ExtendTreeItem end of FK_ExtendTreeItem_ExtendTree; ExtendTreeItem.ExtendTree
                // reads the same association from the item side, so adding an item here sets that
                // item's ExtendTree.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::AutoWebClass.ExtendTreeItem>("AutoWebSiteModel.FK_ExtendTreeItem_ExtendTree", "ExtendTreeItem");
            }
            set
            {
                // A null assignment is ignored.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::AutoWebClass.ExtendTreeItem>("AutoWebSiteModel.FK_ExtendTreeItem_ExtendTree", "ExtendTreeItem", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendTreeValue_ExtendTree", "ExtendTreeValue")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::AutoWebClass.ExtendTreeValue> ExtendTreeValue
        {
            get
            {
                // ExtendTreeValue rows tied directly to the tree through
                // FK_ExtendTreeValue_ExtendTree. ExtendTreeItem has its own ExtendTreeValue
                // collection over a different association, so one ExtendTreeValue can sit in a
                // tree's collection and an item's collection independently.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::AutoWebClass.ExtendTreeValue>("AutoWebSiteModel.FK_ExtendTreeValue_ExtendTree", "ExtendTreeValue");
            }
            set
            {
                // Null is ignored; non-null initializes this end.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::AutoWebClass.ExtendTreeValue>("AutoWebSiteModel.FK_ExtendTreeValue_ExtendTree", "ExtendTreeValue", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendTree_ExtendTree", "Relation_Channel_ExtendTree")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::AutoWebClass.Relation_Channel_ExtendTree> Relation_Channel_ExtendTree
        {
            get
            {
                // Link rows of FK_Relation_Channel_ExtendTree_ExtendTree, read through the same
                // RelationshipManager lookup as the other collections.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::AutoWebClass.Relation_Channel_ExtendTree>("AutoWebSiteModel.FK_Relation_Channel_ExtendTree_ExtendTree", "Relation_Channel_ExtendTree");
            }
            set
            {
                // Same null rule: only a non-null collection reaches InitializeRelatedCollection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::AutoWebClass.Relation_Channel_ExtendTree>("AutoWebSiteModel.FK_Relation_Channel_ExtendTree_ExtendTree", "Relation_Channel_ExtendTree", value);
                }
            }
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="ExtendTreeItem")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExtendTreeItem : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new ExtendTreeItem object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="extendTreeId">Initial value of the ExtendTreeId property.</param>
        public static ExtendTreeItem CreateExtendTreeItem(global::System.Int32 id, global::System.Int32 extendTreeId)
        {
            // ExtendTreeItem is an entry of an ExtendTree and can also be linked to other
            // ExtendTreeItem objects through a self-association. Its factory takes two arguments
            // because both Id and ExtendTreeId are non-nullable.
            global::AutoWebClass.ExtendTreeItem extendTreeItem = new global::AutoWebClass.ExtendTreeItem();
            extendTreeItem.Id = id;
            // ExtendTreeId's setter has no guard, so CreateExtendTreeItem(0, 0) skips the Id hooks
            // but still runs the ExtendTreeId hooks and reports; with (3, 4) both sequences run.
            extendTreeItem.ExtendTreeId = extendTreeId;
            return extendTreeItem;
        }
        /// <summary>
        /// Key backing field, guarded against same-value writes by the Id setter.
        /// </summary>
        private global::System.Int32 _Id;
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
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// Nullable ParentId field; null when unset. No code in this class links it to
        /// ExtendTreeItem2 or ExtendTreeItem1, so each is written separately.
        /// </summary>
        private Nullable<global::System.Int32> _ParentId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ParentId
        {
            get
            {
                return _ParentId;
            }
            set
            {
                OnParentIdChanging(value);
                ReportPropertyChanging("ParentId");
                // Null and any int pass through SetValidValue unchanged.
                _ParentId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ParentId");
                OnParentIdChanged();
            }
        }
        partial void OnParentIdChanging(Nullable<global::System.Int32> value);
        partial void OnParentIdChanged();
    
        /// <summary>
        /// Non-nullable backing field, IsNullable false in the model; it reads 0 until assigned,
        /// and no code here keeps it in step with the ExtendTree reference.
        /// </summary>
        private global::System.Int32 _ExtendTreeId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ExtendTreeId
        {
            get
            {
                return _ExtendTreeId;
            }
            set
            {
                // Unguarded write: the hook fires even when the same number is assigned again.
                OnExtendTreeIdChanging(value);
                ReportPropertyChanging("ExtendTreeId");
                // A plain int passes through SetValidValue unchanged.
                _ExtendTreeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendTreeId");
                OnExtendTreeIdChanged();
            }
        }
        partial void OnExtendTreeIdChanging(global::System.Int32 value);
        partial void OnExtendTreeIdChanged();
    
        /// <summary>
        /// ItemName backing field; nullable text.
        /// </summary>
        private global::System.String _ItemName;
        /// <summary>
        /// No Metadata Documentation available.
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
                // true accepts null; no length or content rule applies.
                _ItemName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ItemName");
                OnItemNameChanged();
            }
        }
        partial void OnItemNameChanging(global::System.String value);
        partial void OnItemNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendTreeItem_ExtendTree", "ExtendTree")]
        public global::AutoWebClass.ExtendTree ExtendTree
        {
            get
            {
                // Single ExtendTree end of FK_ExtendTreeItem_ExtendTree; returns null when no tree
                // is related or it hasn't been loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendTree>("AutoWebSiteModel.FK_ExtendTreeItem_ExtendTree", "ExtendTree").Value;
            }
            // Assigning a tree moves the item between the trees' ExtendTreeItem collections; null
            // removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendTree>("AutoWebSiteModel.FK_ExtendTreeItem_ExtendTree", "ExtendTree").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::AutoWebClass.ExtendTree> ExtendTreeReference
        {
            get
            {
                // Reference object for the tree end, used to load the tree on demand or check
                // whether it is loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendTree>("AutoWebSiteModel.FK_ExtendTreeItem_ExtendTree", "ExtendTree");
            }
            set
            {
                // Null is ignored; a non-null reference is installed through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::AutoWebClass.ExtendTree>("AutoWebSiteModel.FK_ExtendTreeItem_ExtendTree", "ExtendTree", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendTreeItem_ExtendTreeItem", "ExtendTreeItem1")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::AutoWebClass.ExtendTreeItem> ExtendTreeItem1
        {
            get
            {
                // This collection and ExtendTreeItem2 below both belong to
                // FK_ExtendTreeItem_ExtendTreeItem, an association from ExtendTreeItem to itself;
                // this property navigates to the role ExtendTreeItem1, the collection end.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::AutoWebClass.ExtendTreeItem>("AutoWebSiteModel.FK_ExtendTreeItem_ExtendTreeItem", "ExtendTreeItem1");
            }
            set
            {
                // Null is ignored, as in every collection setter here.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::AutoWebClass.ExtendTreeItem>("AutoWebSiteModel.FK_ExtendTreeItem_ExtendTreeItem", "ExtendTreeItem1", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendTreeItem_ExtendTreeItem", "ExtendTreeItem")]
        public global::AutoWebClass.ExtendTreeItem ExtendTreeItem2
        {
            get
            {
                // Navigates to the other role, ExtendTreeItem, the single end. Both ends have the
                // same type, so the role name, not the type, sets the direction: if
                // a.ExtendTreeItem2 is b, then a appears in b.ExtendTreeItem1.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendTreeItem>("AutoWebSiteModel.FK_ExtendTreeItem_ExtendTreeItem", "ExtendTreeItem").Value;
            }
            // Writes the single end of the self-association; null clears it, and a new item also
            // moves this one into that item's ExtendTreeItem1 collection.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendTreeItem>("AutoWebSiteModel.FK_ExtendTreeItem_ExtendTreeItem", "ExtendTreeItem").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::AutoWebClass.ExtendTreeItem> ExtendTreeItem2Reference
        {
            get
            {
                // Reference object for the ExtendTreeItem role of the self-association, for
                // loading the single related item on demand.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AutoWebClass.ExtendTreeItem>("AutoWebSiteModel.FK_ExtendTreeItem_ExtendTreeItem", "ExtendTreeItem");
            }
            set
            {
                // Null is ignored; only a non-null reference initializes the end.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::AutoWebClass.ExtendTreeItem>("AutoWebSiteModel.FK_ExtendTreeItem_ExtendTreeItem", "ExtendTreeItem", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_ExtendTreeValue_ExtendTreeItem", "ExtendTreeValue")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::AutoWebClass.ExtendTreeValue> ExtendTreeValue
        {
            get
            {
                // ExtendTreeValue rows reached through FK_ExtendTreeValue_ExtendTreeItem, an
                // association separate from the one behind ExtendTree.ExtendTreeValue.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::AutoWebClass.ExtendTreeValue>("AutoWebSiteModel.FK_ExtendTreeValue_ExtendTreeItem", "ExtendTreeValue");
            }
            set
            {
                // Null leaves the current collection untouched; a non-null one initializes the
                // related end.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::AutoWebClass.ExtendTreeValue>("AutoWebSiteModel.FK_ExtendTreeValue_ExtendTreeItem", "ExtendTreeValue", value);
                }
            }
        }
    }
}
#pragma warning restore 1591
