/*
 * Holds a single Channel-to-ExtendText association row from the AutoWebSiteModel as an Entity
 * Framework EntityObject. Setting Id, ChannelId or ExtendTextId notifies the change tracker around
 * the field write and calls partial hooks before and after. The navigation members resolve the
 * related Channel and ExtendText on each access through the RelationshipManager, using the
 * relationship names in their attributes. This code does not tie the scalar id fields to the
 * navigation references.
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
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Relation_Channel_ExtendText")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Relation_Channel_ExtendText : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Relation_Channel_ExtendText object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static Relation_Channel_ExtendText CreateRelation_Channel_ExtendText(global::System.Int32 id)
        {
            // The returned object holds only the key. Its scalars are null and its references are
            // unset, and it is not attached to any context.
            Relation_Channel_ExtendText relation_Channel_ExtendText = new Relation_Channel_ExtendText();
            relation_Channel_ExtendText.Id = id;
            return relation_Channel_ExtendText;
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
                // Id is the only setter with this guard, so a repeated key produces no
                // notifications.
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    // SetValidValue returns the Int32 it receives, so the stored key equals the
                    // one assigned.
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        /// <summary>
        /// The key's backing field, which defaults to 0.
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
                // Every write to ChannelId reaches this hook, even one that keeps the same value.
                OnChannelIdChanging(value);
                ReportPropertyChanging("ChannelId");
                _ChannelId = StructuralObject.SetValidValue(value);
                // Raises PropertyChanged after the write. It must be paired with the
                // ReportPropertyChanging call two lines above.
                ReportPropertyChanged("ChannelId");
                OnChannelIdChanged();
            }
        }
        private Nullable<global::System.Int32> _ChannelId;
        partial void OnChannelIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnChannelIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ExtendTextId
        {
            get
            {
                return _ExtendTextId;
            }
            set
            {
                // This uses the same five-step order as ChannelId, with no check for an unchanged
                // value.
                OnExtendTextIdChanging(value);
                ReportPropertyChanging("ExtendTextId");
                _ExtendTextId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendTextId");
                OnExtendTextIdChanged();
            }
        }
        /// <summary>
        /// Null means no ExtendText id is stored. New objects from the factory start this way.
        /// </summary>
        private Nullable<global::System.Int32> _ExtendTextId;
        partial void OnExtendTextIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendTextIdChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendText_Channel", "Channel")]
        public Channel Channel
        {
            get
            {
                // Null is returned when no ExtendText-side Channel is related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendText_Channel", "Channel").Value;
            }
            // Setting null clears the relationship, and a Channel sets or replaces it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendText_Channel", "Channel").Value = value;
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
                // The EntityReference returned here is the same one the Channel property reads and
                // writes.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendText_Channel", "Channel");
            }
            set
            {
                // Null assignments are silently skipped and leave the current reference untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendText_Channel", "Channel", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendText_ExtendText", "ExtendText")]
        public ExtendText ExtendText
        {
            get
            {
                // Reads the ExtendText through its own named relationship. It returns null when
                // there is none.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendText>("AutoWebSiteModel.FK_Relation_Channel_ExtendText_ExtendText", "ExtendText").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendText>("AutoWebSiteModel.FK_Relation_Channel_ExtendText_ExtendText", "ExtendText").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ExtendText> ExtendTextReference
        {
            get
            {
                // Exposes the ExtendText reference for loading or reading its key.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendText>("AutoWebSiteModel.FK_Relation_Channel_ExtendText_ExtendText", "ExtendText");
            }
            set
            {
                // A null value is skipped, so only a non-null reference reaches
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendText>("AutoWebSiteModel.FK_Relation_Channel_ExtendText_ExtendText", "ExtendText", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
