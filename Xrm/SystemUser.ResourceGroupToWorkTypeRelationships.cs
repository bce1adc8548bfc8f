/*
 * Adds 35 one-to-many relationship properties to the early-bound SystemUser entity. They link a
 * user to records of nine related entity types, grouped by type, and each property is keyed by one
 * fixed relationship schema name. Every getter reads the records already held on this entity
 * instance under that name, using the base Entity's GetRelatedEntities with no entity role. Every
 * setter raises PropertyChanging, replaces the records under the same name with
 * SetRelatedEntities, then raises PropertyChanged. The only shared state is the base Entity's
 * related-entity store. Each property uses its own key, so no property depends on another or on
 * the order of calls.
 */
namespace Xrm
{
	public partial class SystemUser : Microsoft.Xrm.Sdk.Entity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
        #region Additional Relationships
        /// <summary>
        /// 1:N, lk_privavia_resourcegroup_createdonbehalfby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_resourcegroup_createdonbehalfby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_resourcegroup> lk_privavia_resourcegroup_createdonbehalfby 
		{
			// The getter sends no query. It returns the privavia_resourcegroup records already
			// held on this instance for this relationship. The null argument gives no
			// primary-entity role, which is enough because the relationship joins SystemUser to a
			// different entity type rather than to itself.
			get
			{
				// This literal must match the RelationshipSchemaName attribute on the property.
				// The SDK reads the attribute to map the property, but this literal is the key
				// actually looked up, so renaming only one makes them name different
				// relationships.
				return this.GetRelatedEntities<Xrm.privavia_resourcegroup>("lk_privavia_resourcegroup_createdonbehalfby", null);
			}
			// The setter runs its three steps in a fixed order. A PropertyChanging handler that
			// reads this property still sees the old records, and a PropertyChanged handler sees
			// the new ones.
			set
			{
				// The notification name equals the property name, which is what
				// INotifyPropertyChanging and INotifyPropertyChanged subscribers match on; in this
				// file it also equals the schema name.
				this.OnPropertyChanging("lk_privavia_resourcegroup_createdonbehalfby");
				// Stores the value under the same key and the same null role that the getter
				// reads, so a set followed by a get on this instance returns what was set.
				this.SetRelatedEntities<Xrm.privavia_resourcegroup>("lk_privavia_resourcegroup_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_resourcegroup_createdonbehalfby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_resourcegroup_modifiedby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_resourcegroup_modifiedby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_resourcegroup> lk_privavia_resourcegroup_modifiedby 
		{
			// Holds the same entity type as the property above but under its own schema name, so
			// assigning either collection leaves the other's records untouched.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_resourcegroup>("lk_privavia_resourcegroup_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_resourcegroup_modifiedby");
				// For example, assigning a list of two resource group records raises
				// PropertyChanging, stores both under this schema name and raises PropertyChanged;
				// a following get on this instance yields those two records.
				this.SetRelatedEntities<Xrm.privavia_resourcegroup>("lk_privavia_resourcegroup_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_resourcegroup_modifiedby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_resourcegroup_modifiedonbehalfby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_resourcegroup_modifiedonbehalfby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_resourcegroup> lk_privavia_resourcegroup_modifiedonbehalfby 
		{
			// This is the last resource group relationship. The suffix of the schema name, not the
			// entity type, is what sets it apart from the two properties above.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_resourcegroup>("lk_privavia_resourcegroup_modifiedonbehalfby", null);
			}
			set
			{
				// If a PropertyChanging handler throws, the next two calls never run, so the held
				// records stay as they were and no PropertyChanged is raised.
				this.OnPropertyChanging("lk_privavia_resourcegroup_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_resourcegroup>("lk_privavia_resourcegroup_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_resourcegroup_modifiedonbehalfby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_resourceutil_createdby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_resourceutil_createdby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_resourceutil> lk_privavia_resourceutil_createdby 
		{
			// First of four relationships to privavia_resourceutil. The generic argument fixes the
			// element type that the getter returns and the setter accepts.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_resourceutil>("lk_privavia_resourceutil_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_resourceutil_createdby");
				// The assignment changes only this in-memory entity; nothing in the setter sends
				// it to the server.
				this.SetRelatedEntities<Xrm.privavia_resourceutil>("lk_privavia_resourceutil_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_resourceutil_createdby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_resourceutil_createdonbehalfby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_resourceutil_createdonbehalfby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_resourceutil> lk_privavia_resourceutil_createdonbehalfby 
		{
			// Like every getter here, it takes no filter, so callers receive the whole held set
			// for this relationship and must filter it themselves.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_resourceutil>("lk_privavia_resourceutil_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_resourceutil_createdonbehalfby");
				// Any IEnumerable of privavia_resourceutil records can be assigned, such as a list
				// or an array, because the parameter is typed as the interface.
				this.SetRelatedEntities<Xrm.privavia_resourceutil>("lk_privavia_resourceutil_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_resourceutil_createdonbehalfby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_resourceutil_modifiedby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_resourceutil_modifiedby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_resourceutil> lk_privavia_resourceutil_modifiedby 
		{
			// Reads only the entry named lk_privavia_resourceutil_modifiedby. Records of the same
			// type held under the createdby or createdonbehalfby keys are not included.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_resourceutil>("lk_privavia_resourceutil_modifiedby", null);
			}
			set
			{
				// The setter makes no equality check, so assigning the collection already held
				// still raises both notifications and replaces the entry.
				this.OnPropertyChanging("lk_privavia_resourceutil_modifiedby");
				this.SetRelatedEntities<Xrm.privavia_resourceutil>("lk_privavia_resourceutil_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_resourceutil_modifiedby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_resourceutil_modifiedonbehalfby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_resourceutil_modifiedonbehalfby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_resourceutil> lk_privavia_resourceutil_modifiedonbehalfby 
		{
			// Completes the privavia_resourceutil group. The schema name appears once in the
			// attribute and four times in the accessors, and all five must change together if the
			// relationship is renamed.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_resourceutil>("lk_privavia_resourceutil_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_resourceutil_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_resourceutil>("lk_privavia_resourceutil_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_resourceutil_modifiedonbehalfby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_resourceworktypecost_createdby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_resourceworktypecost_createdby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_resourceworktypecost> lk_privavia_resourceworktypecost_createdby 
		{
			// Begins the privavia_resourceworktypecost relationships. The result reflects only
			// what this instance holds, so on an entity that was retrieved without related records
			// it shows none of the server's rows for this link.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_resourceworktypecost>("lk_privavia_resourceworktypecost_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_resourceworktypecost_createdby");
				// The setter and the getter both pass a null role with the same schema name, so
				// they address the same related-entity entry.
				this.SetRelatedEntities<Xrm.privavia_resourceworktypecost>("lk_privavia_resourceworktypecost_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_resourceworktypecost_createdby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_resourceworktypecost_createdonbehalfby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_resourceworktypecost_createdonbehalfby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_resourceworktypecost> lk_privavia_resourceworktypecost_createdonbehalfby 
		{
			// The property is exposed as IEnumerable rather than a list, so callers cannot add to
			// the held records through the returned interface; to change them, assign a new
			// sequence through the setter.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_resourceworktypecost>("lk_privavia_resourceworktypecost_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_resourceworktypecost_createdonbehalfby");
				// Each assignment replaces the whole set held for this relationship rather than
				// merging new records into it.
				this.SetRelatedEntities<Xrm.privavia_resourceworktypecost>("lk_privavia_resourceworktypecost_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_resourceworktypecost_createdonbehalfby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_resourceworktypecost_modifiedby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_resourceworktypecost_modifiedby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_resourceworktypecost> lk_privavia_resourceworktypecost_modifiedby 
		{
			// A null role could be ambiguous only for a relationship from SystemUser to
			// SystemUser. This one targets privavia_resourceworktypecost, so no role is needed.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_resourceworktypecost>("lk_privavia_resourceworktypecost_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_resourceworktypecost_modifiedby");
				// Assigning an empty array leaves zero records under this key. A later get on this
				// instance enumerates nothing, and both notifications still fire.
				this.SetRelatedEntities<Xrm.privavia_resourceworktypecost>("lk_privavia_resourceworktypecost_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_resourceworktypecost_modifiedby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_resourceworktypecost_modifiedonbehalfby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_resourceworktypecost_modifiedonbehalfby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_resourceworktypecost> lk_privavia_resourceworktypecost_modifiedonbehalfby 
		{
			// Completes the privavia_resourceworktypecost group. The four properties differ only
			// in the suffix of the schema name, which selects the relationship and so decides
			// which set of records is read.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_resourceworktypecost>("lk_privavia_resourceworktypecost_modifiedonbehalfby", null);
			}
			set
			{
				// This is raised before the store changes, so a change-tracking listener can
				// record the prior state of this property.
				this.OnPropertyChanging("lk_privavia_resourceworktypecost_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_resourceworktypecost>("lk_privavia_resourceworktypecost_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_resourceworktypecost_modifiedonbehalfby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_timeandbillingsettings_createdby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_timeandbillingsettings_createdby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_timeandbillingsettings> lk_privavia_timeandbillingsettings_createdby 
		{
			// Begins the privavia_timeandbillingsettings relationships. The getter works on this
			// instance alone, so two SystemUser objects for the same user hold and return their
			// related records independently.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timeandbillingsettings>("lk_privavia_timeandbillingsettings_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_timeandbillingsettings_createdby");
				this.SetRelatedEntities<Xrm.privavia_timeandbillingsettings>("lk_privavia_timeandbillingsettings_createdby", null, value);
				// The notifications carry only the property name, not the old or new records, so a
				// subscriber that needs the values must read the property inside its handler.
				this.OnPropertyChanged("lk_privavia_timeandbillingsettings_createdby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_timeandbillingsettings_createdonbehalfby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_timeandbillingsettings_createdonbehalfby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_timeandbillingsettings> lk_privavia_timeandbillingsettings_createdonbehalfby 
		{
			// Reads the entry for lk_privavia_timeandbillingsettings_createdonbehalfby only. It
			// shares its element type with the three neighbouring properties but never their
			// records.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timeandbillingsettings>("lk_privavia_timeandbillingsettings_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_timeandbillingsettings_createdonbehalfby");
				// For example, assigning a one-element array stores one record, and a get that
				// follows on this instance enumerates exactly that one.
				this.SetRelatedEntities<Xrm.privavia_timeandbillingsettings>("lk_privavia_timeandbillingsettings_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_timeandbillingsettings_createdonbehalfby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_timeandbillingsettings_modifiedby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_timeandbillingsettings_modifiedby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_timeandbillingsettings> lk_privavia_timeandbillingsettings_modifiedby 
		{
			// Two gets in a row, with no set between them, read the same held entry and so yield
			// the same records.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timeandbillingsettings>("lk_privavia_timeandbillingsettings_modifiedby", null);
			}
			set
			{
				// This call comes before SetRelatedEntities so the changing event always precedes
				// the store update; swapping these lines would let handlers see the new records
				// too early.
				this.OnPropertyChanging("lk_privavia_timeandbillingsettings_modifiedby");
				this.SetRelatedEntities<Xrm.privavia_timeandbillingsettings>("lk_privavia_timeandbillingsettings_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_timeandbillingsettings_modifiedby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_timeandbillingsettings_modifiedonbehalfby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_timeandbillingsettings_modifiedonbehalfby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_timeandbillingsettings> lk_privavia_timeandbillingsettings_modifiedonbehalfby 
		{
			// Last of the privavia_timeandbillingsettings relationships. Adding another
			// relationship means repeating this whole pattern, with the schema name in the
			// attribute, in the getter and in all three setter calls.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timeandbillingsettings>("lk_privavia_timeandbillingsettings_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_timeandbillingsettings_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_timeandbillingsettings>("lk_privavia_timeandbillingsettings_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_timeandbillingsettings_modifiedonbehalfby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_timeposting_createdby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_timeposting_createdby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_timeposting> lk_privavia_timeposting_createdby 
		{
			// The getter only reads. Calling it raises no notification, leaves the held records as
			// they are, and may be repeated freely.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timeposting>("lk_privavia_timeposting_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_timeposting_createdby");
				// The same schema name appears in both notifications and in the store call, so a
				// subscriber filtering on this name sees exactly the changes made through this
				// setter.
				this.SetRelatedEntities<Xrm.privavia_timeposting>("lk_privavia_timeposting_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_timeposting_createdby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_timeposting_createdonbehalfby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_timeposting_createdonbehalfby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_timeposting> lk_privavia_timeposting_createdonbehalfby 
		{
			// Records under this key are separate from those under
			// lk_privavia_timeposting_createdby, even though both hold privavia_timeposting
			// entities.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timeposting>("lk_privavia_timeposting_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_timeposting_createdonbehalfby");
				// The generic argument here must stay the same as in the getter, so that what is
				// stored can be read back as privavia_timeposting.
				this.SetRelatedEntities<Xrm.privavia_timeposting>("lk_privavia_timeposting_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_timeposting_createdonbehalfby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_timeposting_modifiedby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_timeposting_modifiedby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_timeposting> lk_privavia_timeposting_modifiedby 
		{
			// If this instance holds three records under this key, the getter yields those three.
			// Setting an empty list and then getting yields none.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timeposting>("lk_privavia_timeposting_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_timeposting_modifiedby");
				this.SetRelatedEntities<Xrm.privavia_timeposting>("lk_privavia_timeposting_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_timeposting_modifiedby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_timeposting_modifiedonbehalfby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_timeposting_modifiedonbehalfby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_timeposting> lk_privavia_timeposting_modifiedonbehalfby 
		{
			// Closes the privavia_timeposting group, with the same read-only getter and
			// notify-store-notify setter as its neighbours.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timeposting>("lk_privavia_timeposting_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_timeposting_modifiedonbehalfby");
				// Replaces only this relationship's entry; the other three privavia_timeposting
				// entries keep their records.
				this.SetRelatedEntities<Xrm.privavia_timeposting>("lk_privavia_timeposting_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_timeposting_modifiedonbehalfby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_timesheet_createdby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_timesheet_createdby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_timesheet> lk_privavia_timesheet_createdby 
		{
			// Begins the privavia_timesheet relationships. Records appear here only after they are
			// loaded onto this instance or assigned through the setter below.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timesheet>("lk_privavia_timesheet_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_timesheet_createdby");
				// For example, assigning a list of four timesheet records stores those four under
				// this key, and the getter then enumerates the same four.
				this.SetRelatedEntities<Xrm.privavia_timesheet>("lk_privavia_timesheet_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_timesheet_createdby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_timesheet_createdonbehalfby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_timesheet_createdonbehalfby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_timesheet> lk_privavia_timesheet_createdonbehalfby 
		{
			// Uses the createdonbehalfby schema name for privavia_timesheet, so its records are
			// kept apart from the createdby entry above.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timesheet>("lk_privavia_timesheet_createdonbehalfby", null);
			}
			set
			{
				// Subscribers receive lk_privavia_timesheet_createdonbehalfby as the changing
				// property name before any record is replaced.
				this.OnPropertyChanging("lk_privavia_timesheet_createdonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_timesheet>("lk_privavia_timesheet_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_timesheet_createdonbehalfby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_timesheet_modifiedby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_timesheet_modifiedby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_timesheet> lk_privavia_timesheet_modifiedby 
		{
			// The getter's element type is privavia_timesheet, matching the property type, so
			// callers get typed records without casting.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timesheet>("lk_privavia_timesheet_modifiedby", null);
			}
			set
			{
				// The setter raises this even when the new sequence holds the same records as
				// before, because nothing compares old and new.
				this.OnPropertyChanging("lk_privavia_timesheet_modifiedby");
				this.SetRelatedEntities<Xrm.privavia_timesheet>("lk_privavia_timesheet_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_timesheet_modifiedby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_timesheet_modifiedonbehalfby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_timesheet_modifiedonbehalfby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_timesheet> lk_privavia_timesheet_modifiedonbehalfby 
		{
			// Last of the privavia_timesheet relationships. Like the others, it reads the held
			// entry by schema name with no role.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timesheet>("lk_privavia_timesheet_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_timesheet_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_timesheet>("lk_privavia_timesheet_modifiedonbehalfby", null, value);
				// Raised only after SetRelatedEntities returns, so if storing throws, subscribers
				// get a changing notification with no changed notification after it.
				this.OnPropertyChanged("lk_privavia_timesheet_modifiedonbehalfby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_timesheettemplate_createdby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_timesheettemplate_createdby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_timesheettemplate> lk_privavia_timesheettemplate_createdby 
		{
			// Begins the privavia_timesheettemplate relationships. The four properties in this
			// group each read a separate entry keyed by their own schema name.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timesheettemplate>("lk_privavia_timesheettemplate_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_timesheettemplate_createdby");
				// Replaces whatever this instance held under
				// lk_privavia_timesheettemplate_createdby with the assigned sequence.
				this.SetRelatedEntities<Xrm.privavia_timesheettemplate>("lk_privavia_timesheettemplate_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_timesheettemplate_createdby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_timesheettemplate_createdonbehalfby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_timesheettemplate_createdonbehalfby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_timesheettemplate> lk_privavia_timesheettemplate_createdonbehalfby 
		{
			// Reads the createdonbehalfby entry for privavia_timesheettemplate. Records held under
			// the createdby key are not merged into this result.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timesheettemplate>("lk_privavia_timesheettemplate_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_timesheettemplate_createdonbehalfby");
				// Uses the same literal as the attribute, the getter and both notifications;
				// keeping these five identical keeps the notifications and the store in step.
				this.SetRelatedEntities<Xrm.privavia_timesheettemplate>("lk_privavia_timesheettemplate_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_timesheettemplate_createdonbehalfby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_timesheettemplate_modifiedby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_timesheettemplate_modifiedby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_timesheettemplate> lk_privavia_timesheettemplate_modifiedby 
		{
			// Returns the privavia_timesheettemplate records for the modifiedby relationship as
			// held on this instance, without contacting the server.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timesheettemplate>("lk_privavia_timesheettemplate_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_timesheettemplate_modifiedby");
				// Two assignments in a row leave only the second sequence in place, since each
				// call replaces the entry rather than adding to it.
				this.SetRelatedEntities<Xrm.privavia_timesheettemplate>("lk_privavia_timesheettemplate_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_timesheettemplate_modifiedby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_timesheettemplate_modifiedonbehalfby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_timesheettemplate_modifiedonbehalfby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_timesheettemplate> lk_privavia_timesheettemplate_modifiedonbehalfby 
		{
			// Closes the privavia_timesheettemplate group, with the same read and
			// notify-store-notify pattern as the properties above.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timesheettemplate>("lk_privavia_timesheettemplate_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_timesheettemplate_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_timesheettemplate>("lk_privavia_timesheettemplate_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_timesheettemplate_modifiedonbehalfby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_timesheettemplatelineitems_createdby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_timesheettemplatelineitems_createdby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_timesheettemplatelineitems> lk_privavia_timesheettemplatelineitems_createdby 
		{
			// Begins the privavia_timesheettemplatelineitems relationships, which have the longest
			// schema names here. A single mistyped character in any literal would point that
			// accessor at a different key.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timesheettemplatelineitems>("lk_privavia_timesheettemplatelineitems_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_timesheettemplatelineitems_createdby");
				// The assigned records become visible to the getter immediately, before
				// PropertyChanged is raised on the next line.
				this.SetRelatedEntities<Xrm.privavia_timesheettemplatelineitems>("lk_privavia_timesheettemplatelineitems_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_timesheettemplatelineitems_createdby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_timesheettemplatelineitems_createdonbehalfby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_timesheettemplatelineitems_createdonbehalfby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_timesheettemplatelineitems> lk_privavia_timesheettemplatelineitems_createdonbehalfby 
		{
			// Reads only the createdonbehalfby entry for privavia_timesheettemplatelineitems; each
			// of the four line-item properties has its own key.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timesheettemplatelineitems>("lk_privavia_timesheettemplatelineitems_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_timesheettemplatelineitems_createdonbehalfby");
				// The null role matches the getter's, so the records stored here are the ones the
				// getter returns.
				this.SetRelatedEntities<Xrm.privavia_timesheettemplatelineitems>("lk_privavia_timesheettemplatelineitems_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_timesheettemplatelineitems_createdonbehalfby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_timesheettemplatelineitems_modifiedby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_timesheettemplatelineitems_modifiedby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_timesheettemplatelineitems> lk_privavia_timesheettemplatelineitems_modifiedby 
		{
			// Returns the line-item records held for the modifiedby relationship. If none have
			// been loaded or assigned, this does not reflect the server's rows.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timesheettemplatelineitems>("lk_privavia_timesheettemplatelineitems_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_timesheettemplatelineitems_modifiedby");
				// For example, assigning a list of five line items stores all five, and a
				// following get on this instance enumerates those five.
				this.SetRelatedEntities<Xrm.privavia_timesheettemplatelineitems>("lk_privavia_timesheettemplatelineitems_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_timesheettemplatelineitems_modifiedby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_timesheettemplatelineitems_modifiedonbehalfby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_timesheettemplatelineitems_modifiedonbehalfby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_timesheettemplatelineitems> lk_privavia_timesheettemplatelineitems_modifiedonbehalfby 
		{
			// Last of the privavia_timesheettemplatelineitems relationships. It follows the same
			// pattern and key rules as the three before it.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timesheettemplatelineitems>("lk_privavia_timesheettemplatelineitems_modifiedonbehalfby", null);
			}
			set
			{
				// PropertyChanging names this property before the store is touched, so listeners
				// can still read the previous line items.
				this.OnPropertyChanging("lk_privavia_timesheettemplatelineitems_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_timesheettemplatelineitems>("lk_privavia_timesheettemplatelineitems_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_timesheettemplatelineitems_modifiedonbehalfby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_worktype_createdby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_worktype_createdby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_worktype> lk_privavia_worktype_createdby 
		{
			// Begins the privavia_worktype relationships, the last group here. The getter returns
			// the records held on this instance under lk_privavia_worktype_createdby.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_worktype>("lk_privavia_worktype_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_worktype_createdby");
				// Each property in this group writes only its own entry, so setting this one
				// leaves the other three privavia_worktype entries unchanged.
				this.SetRelatedEntities<Xrm.privavia_worktype>("lk_privavia_worktype_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_worktype_createdby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_worktype_createdonbehalfby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_worktype_createdonbehalfby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_worktype> lk_privavia_worktype_createdonbehalfby 
		{
			// Reads the createdonbehalfby entry for privavia_worktype. A null role suffices
			// because the relationship links two different entity types.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_worktype>("lk_privavia_worktype_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_worktype_createdonbehalfby");
				// Any sequence of privavia_worktype records may be assigned; it replaces the whole
				// entry held for this relationship.
				this.SetRelatedEntities<Xrm.privavia_worktype>("lk_privavia_worktype_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_worktype_createdonbehalfby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_worktype_modifiedby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_worktype_modifiedby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_worktype> lk_privavia_worktype_modifiedby 
		{
			// Repeated gets with no set in between return the same held privavia_worktype records
			// for the modifiedby relationship.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_worktype>("lk_privavia_worktype_modifiedby", null);
			}
			set
			{
				// Raised before replacement, so a handler reading this property at this point sees
				// the records that are about to be replaced.
				this.OnPropertyChanging("lk_privavia_worktype_modifiedby");
				this.SetRelatedEntities<Xrm.privavia_worktype>("lk_privavia_worktype_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_worktype_modifiedby");
			} 
		}
		/// <summary>
        /// 1:N, lk_privavia_worktype_modifiedonbehalfby
        /// </summary>
        [Microsoft.Xrm.Sdk.RelationshipSchemaName("lk_privavia_worktype_modifiedonbehalfby")]
        public System.Collections.Generic.IEnumerable<Xrm.privavia_worktype> lk_privavia_worktype_modifiedonbehalfby 
		{
			// Final relationship of the file. Its getter and setter share one schema name with the
			// attribute, and that name must stay aligned across all five uses.
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_worktype>("lk_privavia_worktype_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_worktype_modifiedonbehalfby");
				// Replaces the held records for this relationship on this instance only;
				// PropertyChanged on the next line then reports the change.
				this.SetRelatedEntities<Xrm.privavia_worktype>("lk_privavia_worktype_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_worktype_modifiedonbehalfby");
			} 
		}
		#endregion
	}
}
