/*
 * Defines the entity for a link between a Channel and an ExtendRadio, built on the Entity
 * Framework EntityObject base. Reads of the scalar properties return their backing fields
 * directly. Writes call a partial hook, report the change, store the value, report again and call
 * a second hook, in that order. The navigation properties keep no state of their own; every get
 * and set asks the RelationshipManager for the EntityReference by relationship and role name. The
 * ChannelId and ExtendRadioId scalars are stored separately from those references.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace AutoWebClass
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Relation_Channel_ExtendRadio")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Relation_Channel_ExtendRadio : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Relation_Channel_ExtendRadio object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static Relation_Channel_ExtendRadio CreateRelation_Channel_ExtendRadio(global::System.Int32 id)
        {
            // Id is the only value the factory sets. The other scalars and both relationships are
            // left empty for the caller.
            Relation_Channel_ExtendRadio relation_Channel_ExtendRadio = new Relation_Channel_ExtendRadio();
            relation_Channel_ExtendRadio.Id = id;
            return relation_Channel_ExtendRadio;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Only a different key passes this check. Setting 0 on a fresh object, for
                // example, changes nothing and raises nothing.
                if (_Id != value)
                {
                    OnIdChanging(value);
                    // The tracker reads the old value here, so this must run before the write.
                    // Changing the key of an attached entity that is not in the Added state raises
                    // an exception at this call.
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    // This must follow a ReportPropertyChanging for the same property, or Entity
                    // Framework raises an exception. It also raises PropertyChanged for listeners.
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        /// <summary>
        /// These hooks are optional. A call to a partial method that has no implementation anywhere
        /// does nothing.
        /// </summary>
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ChannelId
        {
            get
            {
                return _ChannelId;
            }
            set
            {
                // No equality check guards this setter, so a repeat value such as 3 over 3 is
                // still reported as a change.
                OnChannelIdChanging(value);
                ReportPropertyChanging("ChannelId");
                _ChannelId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ChannelId");
                OnChannelIdChanged();
            }
        }
        /// <summary>
        /// A null value means no channel id has been stored.
        /// </summary>
        private Nullable<global::System.Int32> _ChannelId;
        partial void OnChannelIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnChannelIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ExtendRadioId
        {
            get
            {
                return _ExtendRadioId;
            }
            set
            {
                // This setter is unguarded like ChannelId. Each write, null included, passes
                // through both hooks and both reports.
                OnExtendRadioIdChanging(value);
                ReportPropertyChanging("ExtendRadioId");
                _ExtendRadioId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendRadioId");
                OnExtendRadioIdChanged();
            }
        }
        private Nullable<global::System.Int32> _ExtendRadioId;
        partial void OnExtendRadioIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendRadioIdChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendRadio_Channel", "Channel")]
        public Channel Channel
        {
            get
            {
                // Returns whatever Channel the reference currently holds. It is null if none is
                // attached or it has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendRadio_Channel", "Channel").Value;
            }
            // Assigning null removes the Channel from the relationship, and a non-null value sets
            // or replaces it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendRadio_Channel", "Channel").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Channel> ChannelReference
        {
            get
            {
                // This exposes the EntityReference object, through which callers can load the
                // Channel or read its EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendRadio_Channel", "Channel");
            }
            set
            {
                // A null reference is ignored, and only a non-null one is passed on to be
                // initialized for this relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendRadio_Channel", "Channel", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendRadio_ExtendRadio", "ExtendRadio")]
        public ExtendRadio ExtendRadio
        {
            get
            {
                // This follows the same relationship-manager lookup as Channel, keyed to the
                // ExtendRadio relationship and role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendRadio>("AutoWebSiteModel.FK_Relation_Channel_ExtendRadio_ExtendRadio", "ExtendRadio").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendRadio>("AutoWebSiteModel.FK_Relation_Channel_ExtendRadio_ExtendRadio", "ExtendRadio").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ExtendRadio> ExtendRadioReference
        {
            get
            {
                // Returns the ExtendRadio reference object rather than the entity it points to.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendRadio>("AutoWebSiteModel.FK_Relation_Channel_ExtendRadio_ExtendRadio", "ExtendRadio");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendRadio>("AutoWebSiteModel.FK_Relation_Channel_ExtendRadio_ExtendRadio", "ExtendRadio", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
