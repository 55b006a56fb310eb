/*
 * Models a link entity that pairs one Channel with one ExtendPicture in the AutoWebSiteModel. It
 * uses the Entity Framework EntityObject pattern for change tracking. The integer Id is the entity
 * key. ChannelId and ExtendPictureId are nullable scalars that each setter reports to the change
 * tracker before and after writing the backing field. The Channel and ExtendPicture properties,
 * and their Reference twins, are thin wrappers over the RelationshipManager for two named
 * relationships. Because the class is a data contract with IsReference set, a serialized graph
 * keeps one copy of an object that is reached more than once.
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
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Relation_Channel_ExtendPicture")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Relation_Channel_ExtendPicture : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Relation_Channel_ExtendPicture object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static Relation_Channel_ExtendPicture CreateRelation_Channel_ExtendPicture(global::System.Int32 id)
        {
            // The new object is detached, with a null ChannelId, a null ExtendPictureId and no
            // related entities, until the caller fills them in.
            Relation_Channel_ExtendPicture relation_Channel_ExtendPicture = new Relation_Channel_ExtendPicture();
            relation_Channel_ExtendPicture.Id = id;
            return relation_Channel_ExtendPicture;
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
                // This guard makes reassigning the same key silent. Only a different value goes
                // through the hooks and the tracker.
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    // For an Int32, SetValidValue returns the value it is given.
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        /// <summary>
        /// Holds the key. It is 0 until a different id is assigned.
        /// </summary>
        private global::System.Int32 _Id;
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
                // This runs on every assignment, even when the value is unchanged, so the hook
                // always sees the incoming value first.
                OnChannelIdChanging(value);
                ReportPropertyChanging("ChannelId");
                _ChannelId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ChannelId");
                OnChannelIdChanged();
            }
        }
        /// <summary>
        /// Null means no channel id is stored. The factory never sets it.
        /// </summary>
        private Nullable<global::System.Int32> _ChannelId;
        partial void OnChannelIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnChannelIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ExtendPictureId
        {
            get
            {
                return _ExtendPictureId;
            }
            set
            {
                // This follows the same unguarded order as ChannelId: hook, report changing,
                // write, report changed, hook.
                OnExtendPictureIdChanging(value);
                ReportPropertyChanging("ExtendPictureId");
                _ExtendPictureId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendPictureId");
                OnExtendPictureIdChanged();
            }
        }
        private Nullable<global::System.Int32> _ExtendPictureId;
        partial void OnExtendPictureIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendPictureIdChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendPicture_Channel", "Channel")]
        public Channel Channel
        {
            get
            {
                // This property is marked XmlIgnore and SoapIgnore but is a DataMember, so the
                // related Channel is skipped by XML serialization yet carried by data contract
                // serialization. It is null when nothing is related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendPicture_Channel", "Channel").Value;
            }
            // Assigning through Value adds, replaces or, with null, clears the Channel link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendPicture_Channel", "Channel").Value = value;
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
                // Each call asks the RelationshipManager for the reference under the same
                // relationship and role names used by the Channel property. Both therefore act on
                // one relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendPicture_Channel", "Channel");
            }
            set
            {
                // Null is dropped here, so clearing the link has to go through the Channel
                // property instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendPicture_Channel", "Channel", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendPicture_ExtendPicture", "ExtendPicture")]
        public ExtendPicture ExtendPicture
        {
            get
            {
                // Same pattern as Channel, for the ExtendPicture side under its own relationship
                // name.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendPicture>("AutoWebSiteModel.FK_Relation_Channel_ExtendPicture_ExtendPicture", "ExtendPicture").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendPicture>("AutoWebSiteModel.FK_Relation_Channel_ExtendPicture_ExtendPicture", "ExtendPicture").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ExtendPicture> ExtendPictureReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendPicture>("AutoWebSiteModel.FK_Relation_Channel_ExtendPicture_ExtendPicture", "ExtendPicture");
            }
            set
            {
                // Like ChannelReference, this skips null and initializes the relationship only
                // from a real reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendPicture>("AutoWebSiteModel.FK_Relation_Channel_ExtendPicture_ExtendPicture", "ExtendPicture", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
