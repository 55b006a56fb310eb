/*
 * Represents an entity linking one Channel to one ExtendTextarea in the AutoWebSiteModel, using
 * Entity Framework's EntityObject change tracking. Scalar writes follow a fixed order: a partial
 * hook, ReportPropertyChanging, the field write, ReportPropertyChanged and a second hook. That
 * order lets the tracker record old and new values. The Channel and ExtendTextarea navigation
 * properties, and their Reference counterparts, hold no fields and defer to the
 * RelationshipManager on every access. DataMember attributes include the scalars, the related
 * entities and their references in data contract serialization.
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
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Relation_Channel_ExtendTextarea")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Relation_Channel_ExtendTextarea : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Relation_Channel_ExtendTextarea object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static Relation_Channel_ExtendTextarea CreateRelation_Channel_ExtendTextarea(global::System.Int32 id)
        {
            // The factory sets only the key. If id is 0, the Id setter's guard sees no difference
            // and the object is returned with no change reported.
            Relation_Channel_ExtendTextarea relation_Channel_ExtendTextarea = new Relation_Channel_ExtendTextarea();
            relation_Channel_ExtendTextarea.Id = id;
            return relation_Channel_ExtendTextarea;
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
                // A repeated key is ignored. For example, assigning 12 when Id is 12 calls neither
                // hook nor the tracker.
                if (_Id != value)
                {
                    // This runs before anything is reported, so a hook can inspect the new value
                    // while the old one is still stored.
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    // This must come after a matching ReportPropertyChanging, or Entity Framework
                    // raises an exception.
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key.
        /// </summary>
        private global::System.Int32 _Id;
        /// <summary>
        /// The setter calls both hooks. Without an implementation elsewhere in the partial class,
        /// they do nothing.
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
                // Nothing compares old and new here, so writing the same ChannelId twice reports
                // two changes.
                OnChannelIdChanging(value);
                ReportPropertyChanging("ChannelId");
                _ChannelId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ChannelId");
                OnChannelIdChanged();
            }
        }
        /// <summary>
        /// Null means no channel id is stored.
        /// </summary>
        private Nullable<global::System.Int32> _ChannelId;
        partial void OnChannelIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnChannelIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ExtendTextareaId
        {
            get
            {
                return _ExtendTextareaId;
            }
            set
            {
                // Each assignment follows the ChannelId order, null included.
                OnExtendTextareaIdChanging(value);
                ReportPropertyChanging("ExtendTextareaId");
                _ExtendTextareaId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendTextareaId");
                OnExtendTextareaIdChanged();
            }
        }
        /// <summary>
        /// Null means no ExtendTextarea id has been stored.
        /// </summary>
        private Nullable<global::System.Int32> _ExtendTextareaId;
        partial void OnExtendTextareaIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendTextareaIdChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendTextarea_Channel", "Channel")]
        public Channel Channel
        {
            get
            {
                // Returns the related Channel, or null if none is attached or it has not been
                // loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendTextarea_Channel", "Channel").Value;
            }
            // Assigning a Channel sets or replaces the link, and null removes it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendTextarea_Channel", "Channel").Value = value;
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
                // Returns the EntityReference rather than the entity, for loading or reading the
                // EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendTextarea_Channel", "Channel");
            }
            set
            {
                // Null is ignored here. A real reference is passed to InitializeRelatedReference
                // under this relationship's name.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendTextarea_Channel", "Channel", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendTextarea_ExtendTextarea", "ExtendTextarea")]
        public ExtendTextarea ExtendTextarea
        {
            get
            {
                // Uses the same RelationshipManager lookup as Channel, keyed to the ExtendTextarea
                // relationship and role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendTextarea>("AutoWebSiteModel.FK_Relation_Channel_ExtendTextarea_ExtendTextarea", "ExtendTextarea").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendTextarea>("AutoWebSiteModel.FK_Relation_Channel_ExtendTextarea_ExtendTextarea", "ExtendTextarea").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ExtendTextarea> ExtendTextareaReference
        {
            get
            {
                // Exposes the ExtendTextarea reference object, so the related entity can be loaded
                // or its key read.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendTextarea>("AutoWebSiteModel.FK_Relation_Channel_ExtendTextarea_ExtendTextarea", "ExtendTextarea");
            }
            set
            {
                // As with ChannelReference, assigning null leaves the relationship unchanged.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendTextarea>("AutoWebSiteModel.FK_Relation_Channel_ExtendTextarea_ExtendTextarea", "ExtendTextarea", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
