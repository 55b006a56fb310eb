/*
 * Represents one link row that ties a Channel to an ExtendMoney in the AutoWebSiteModel conceptual
 * model, as an Entity Framework EntityObject. Each scalar setter wraps its assignment between
 * ReportPropertyChanging and ReportPropertyChanged, so an attached ObjectContext can record the
 * original and current values. The setter also calls partial hooks that other parts of the class
 * may implement. The two navigation pairs reach the related entities through the
 * RelationshipManager, using the relationship and role names given in their attributes. ChannelId
 * and ExtendMoneyId are kept apart from those references, and nothing here copies values between
 * them.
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
    [EdmEntityTypeAttribute(NamespaceName="AutoWebSiteModel", Name="Relation_Channel_ExtendMoney")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Relation_Channel_ExtendMoney : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Relation_Channel_ExtendMoney object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static Relation_Channel_ExtendMoney CreateRelation_Channel_ExtendMoney(global::System.Int32 id)
        {
            // Only the key is set, so ChannelId and ExtendMoneyId stay null and both references
            // stay empty. Because _Id starts at 0, a call with id 0 skips the Id setter's block
            // and raises no notifications.
            Relation_Channel_ExtendMoney relation_Channel_ExtendMoney = new Relation_Channel_ExtendMoney();
            relation_Channel_ExtendMoney.Id = id;
            return relation_Channel_ExtendMoney;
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
                // Writing the current key again does nothing. For example, setting Id to 7 when it
                // is already 7 runs no hooks and reports no change.
                if (_Id != value)
                {
                    OnIdChanging(value);
                    // This must run before the field is written so the tracker can keep the old
                    // value. For a key on an entity that is attached and not newly added, Entity
                    // Framework rejects the change at this call.
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        /// <summary>
        /// If no other part of this partial class gives these a body, the calls in the setter have
        /// no effect.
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
                // There is no equality check here, unlike Id. Assigning 5 over 5 still runs both
                // hooks and reports ChannelId as changed.
                OnChannelIdChanging(value);
                ReportPropertyChanging("ChannelId");
                _ChannelId = StructuralObject.SetValidValue(value);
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
        public global::System.Nullable<global::System.Int32> ExtendMoneyId
        {
            get
            {
                return _ExtendMoneyId;
            }
            set
            {
                // Every assignment runs the same sequence as ChannelId, null and repeated values
                // included.
                OnExtendMoneyIdChanging(value);
                ReportPropertyChanging("ExtendMoneyId");
                _ExtendMoneyId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendMoneyId");
                OnExtendMoneyIdChanged();
            }
        }
        private Nullable<global::System.Int32> _ExtendMoneyId;
        partial void OnExtendMoneyIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtendMoneyIdChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendMoney_Channel", "Channel")]
        public Channel Channel
        {
            get
            {
                // Returns the related Channel held by the reference, or null when none is set or
                // it has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendMoney_Channel", "Channel").Value;
            }
            // Assigning a Channel sets or replaces the related entity, and assigning null removes
            // the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendMoney_Channel", "Channel").Value = value;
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
                // Returns the EntityReference itself, which gives callers Load, IsLoaded and
                // EntityKey instead of the entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendMoney_Channel", "Channel");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null one goes to InitializeRelatedReference, which is what happens when the
                // data contract serializer restores this DataMember.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Channel>("AutoWebSiteModel.FK_Relation_Channel_ExtendMoney_Channel", "Channel", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("AutoWebSiteModel", "FK_Relation_Channel_ExtendMoney_ExtendMoney", "ExtendMoney")]
        public ExtendMoney ExtendMoney
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendMoney>("AutoWebSiteModel.FK_Relation_Channel_ExtendMoney_ExtendMoney", "ExtendMoney").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendMoney>("AutoWebSiteModel.FK_Relation_Channel_ExtendMoney_ExtendMoney", "ExtendMoney").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ExtendMoney> ExtendMoneyReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExtendMoney>("AutoWebSiteModel.FK_Relation_Channel_ExtendMoney_ExtendMoney", "ExtendMoney");
            }
            set
            {
                // As with ChannelReference, assigning null here has no effect.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExtendMoney>("AutoWebSiteModel.FK_Relation_Channel_ExtendMoney_ExtendMoney", "ExtendMoney", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
