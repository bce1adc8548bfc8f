/*
 * Adds to the SystemUser entity class one-to-many relationship collections that link a user to
 * privavia_jobtasktemplate, privavia_jobtasktemplatedependency, privavia_milestone,
 * privavia_phase, privavia_project, privavia_projectresource, privavia_projecttask,
 * privavia_projecttemplate, privavia_resource and privavia_resourcegroup records. Each target type
 * gets four relationships, except privavia_resourcegroup, which has only its createdby
 * relationship here. Every property follows one pattern: the getter reads the records stored on
 * this entity under a relationship schema name, and the setter replaces them between a changing
 * and a changed notification. The schema name appears in the attribute, the getter and the setter,
 * and all three must match for a value to round-trip. No state is kept here beyond the base
 * entity's related-entity collection.
 */
namespace Xrm
{
	/// <summary>
	/// Person with access to the Microsoft Dynamics CRM system and who owns objects in the Microsoft Dynamics CRM database.
	/// </summary>
	public partial class SystemUser : Microsoft.Xrm.Sdk.Entity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// 1:N, 'lk_privavia_jobtasktemplate_createdby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_jobtasktemplate_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_jobtasktemplate> lk_privavia_jobtasktemplate_createdby
		{
			// Reads only the records already held in this entity's RelatedEntities collection
			// under this relationship name, without contacting the server. The result therefore
			// shows whatever a retrieve or an earlier assignment placed there.
			get
			{
				// The null argument is the primary entity role. It is left unset because this
				// relationship joins SystemUser to a different entity type, and a role only tells
				// apart the two ends of a self-referential relationship.
				return this.GetRelatedEntities<Xrm.privavia_jobtasktemplate>("lk_privavia_jobtasktemplate_createdby", null);
			}
			// Assignment replaces the whole stored collection for this relationship rather than
			// merging into it. To add one record, assign a sequence that holds the existing
			// records plus the new one.
			set
			{
				// Raised before the store, so INotifyPropertyChanging listeners can still read the
				// old collection. Moving this call after SetRelatedEntities would show them the
				// new one instead.
				this.OnPropertyChanging("lk_privavia_jobtasktemplate_createdby");
				// This relationship name must equal the one in the getter and in the
				// RelationshipSchemaName attribute. If they differ, the records are stored under a
				// key the getter never reads.
				this.SetRelatedEntities<Xrm.privavia_jobtasktemplate>("lk_privavia_jobtasktemplate_createdby", null, value);
				// Raised only after the store completes, so handlers that read the property back
				// see the new records. If SetRelatedEntities throws, the changing event has
				// already fired but this one never does.
				this.OnPropertyChanged("lk_privavia_jobtasktemplate_createdby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_jobtasktemplate_createdonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_jobtasktemplate_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_jobtasktemplate> lk_privavia_jobtasktemplate_createdonbehalfby
		{
			get
			{
				// Holds the same target type as the createdby property but under its own
				// relationship name. The same template record can appear in both collections
				// without one overwriting the other.
				return this.GetRelatedEntities<Xrm.privavia_jobtasktemplate>("lk_privavia_jobtasktemplate_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_jobtasktemplate_createdonbehalfby");
				// Writing this collection leaves the other privavia_jobtasktemplate collections on
				// this user untouched, because each relationship name is a separate key in
				// RelatedEntities.
				this.SetRelatedEntities<Xrm.privavia_jobtasktemplate>("lk_privavia_jobtasktemplate_createdonbehalfby", null, value);
				// The notification carries the property's own name, which is what binding code
				// compares against. If the property is renamed without changing this string, bound
				// views stop refreshing.
				this.OnPropertyChanged("lk_privavia_jobtasktemplate_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_jobtasktemplate_modifiedby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_jobtasktemplate_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_jobtasktemplate> lk_privavia_jobtasktemplate_modifiedby
		{
			get
			{
				// For example, if a retrieve loaded three templates under this name, this returns
				// those three. After a one-element list is assigned, it returns only that one.
				return this.GetRelatedEntities<Xrm.privavia_jobtasktemplate>("lk_privavia_jobtasktemplate_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_jobtasktemplate_modifiedby");
				// The type argument restricts the stored records to privavia_jobtasktemplate, so a
				// sequence of another entity class is rejected at compile time.
				this.SetRelatedEntities<Xrm.privavia_jobtasktemplate>("lk_privavia_jobtasktemplate_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_jobtasktemplate_modifiedby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_jobtasktemplate_modifiedonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_jobtasktemplate_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_jobtasktemplate> lk_privavia_jobtasktemplate_modifiedonbehalfby
		{
			get
			{
				// Returns a view typed as privavia_jobtasktemplate, so callers do not need to cast
				// each Entity themselves.
				return this.GetRelatedEntities<Xrm.privavia_jobtasktemplate>("lk_privavia_jobtasktemplate_modifiedonbehalfby", null);
			}
			set
			{
				// The changing and changed events in each setter carry the same string, so a
				// listener can pair the two events that belong to one assignment.
				this.OnPropertyChanging("lk_privavia_jobtasktemplate_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_jobtasktemplate>("lk_privavia_jobtasktemplate_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_jobtasktemplate_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_jobtasktemplatedependency_createdby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_jobtasktemplatedependency_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_jobtasktemplatedependency> lk_privavia_jobtasktemplatedependency_createdby
		{
			get
			{
				// From here the target type is privavia_jobtasktemplatedependency. The type
				// arguments of the getter and the setter must agree with the declared property
				// type.
				return this.GetRelatedEntities<Xrm.privavia_jobtasktemplatedependency>("lk_privavia_jobtasktemplatedependency_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_jobtasktemplatedependency_createdby");
				// The role stays null here for the same reason as in the getter: the relationship
				// joins two different entity types, so no end needs naming.
				this.SetRelatedEntities<Xrm.privavia_jobtasktemplatedependency>("lk_privavia_jobtasktemplatedependency_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_jobtasktemplatedependency_createdby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_jobtasktemplatedependency_createdonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_jobtasktemplatedependency_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_jobtasktemplatedependency> lk_privavia_jobtasktemplatedependency_createdonbehalfby
		{
			get
			{
				// Reading this property does not load anything. If the retrieve did not request
				// this relationship, there is nothing stored under this key to return.
				return this.GetRelatedEntities<Xrm.privavia_jobtasktemplatedependency>("lk_privavia_jobtasktemplatedependency_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_jobtasktemplatedependency_createdonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_jobtasktemplatedependency>("lk_privavia_jobtasktemplatedependency_createdonbehalfby", null, value);
				// As in every setter here, this fires even when the assigned sequence holds the
				// same records as before, since no comparison is made first.
				this.OnPropertyChanged("lk_privavia_jobtasktemplatedependency_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_jobtasktemplatedependency_modifiedby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_jobtasktemplatedependency_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_jobtasktemplatedependency> lk_privavia_jobtasktemplatedependency_modifiedby
		{
			get
			{
				// Uses the modifiedby relationship name, which is distinct from createdby, so the
				// two collections are kept apart even when they hold the same dependency records.
				return this.GetRelatedEntities<Xrm.privavia_jobtasktemplatedependency>("lk_privavia_jobtasktemplatedependency_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_jobtasktemplatedependency_modifiedby");
				// Assigning an empty sequence stores an empty collection for this relationship,
				// and a later read returns zero records.
				this.SetRelatedEntities<Xrm.privavia_jobtasktemplatedependency>("lk_privavia_jobtasktemplatedependency_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_jobtasktemplatedependency_modifiedby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_jobtasktemplatedependency_modifiedonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_jobtasktemplatedependency_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_jobtasktemplatedependency> lk_privavia_jobtasktemplatedependency_modifiedonbehalfby
		{
			get
			{
				// Completes the four dependency relationships. Each one reads its own key, so
				// loading one of them fills none of the others.
				return this.GetRelatedEntities<Xrm.privavia_jobtasktemplatedependency>("lk_privavia_jobtasktemplatedependency_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_jobtasktemplatedependency_modifiedonbehalfby");
				// Replaces the stored collection for modifiedonbehalfby alone. The other three
				// dependency collections on this user are not changed.
				this.SetRelatedEntities<Xrm.privavia_jobtasktemplatedependency>("lk_privavia_jobtasktemplatedependency_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_jobtasktemplatedependency_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_milestone_createdby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_milestone_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_milestone> lk_privavia_milestone_createdby
		{
			get
			{
				// The target type switches to privavia_milestone. For example, if two milestones
				// are loaded under this name, enumerating the result yields those two.
				return this.GetRelatedEntities<Xrm.privavia_milestone>("lk_privavia_milestone_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_milestone_createdby");
				// Stores the assigned sequence as this user's milestone collection under the
				// createdby name, replacing anything stored under that key before.
				this.SetRelatedEntities<Xrm.privavia_milestone>("lk_privavia_milestone_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_milestone_createdby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_milestone_createdonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_milestone_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_milestone> lk_privavia_milestone_createdonbehalfby
		{
			get
			{
				// Returns the milestones stored under the createdonbehalfby name, which is a
				// separate key from createdby.
				return this.GetRelatedEntities<Xrm.privavia_milestone>("lk_privavia_milestone_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_milestone_createdonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_milestone>("lk_privavia_milestone_createdonbehalfby", null, value);
				// Fires after the milestone collection has been replaced, so a handler that reads
				// the property gets the assigned records.
				this.OnPropertyChanged("lk_privavia_milestone_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_milestone_modifiedby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_milestone_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_milestone> lk_privavia_milestone_modifiedby
		{
			get
			{
				// The getter carries no side effects, so reading it repeatedly does not raise
				// notifications or change the stored collection.
				return this.GetRelatedEntities<Xrm.privavia_milestone>("lk_privavia_milestone_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_milestone_modifiedby");
				// Overwrites only the milestone collection stored under modifiedby. The same
				// milestone may still sit under createdby without conflict.
				this.SetRelatedEntities<Xrm.privavia_milestone>("lk_privavia_milestone_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_milestone_modifiedby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_milestone_modifiedonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_milestone_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_milestone> lk_privavia_milestone_modifiedonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_milestone>("lk_privavia_milestone_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_milestone_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_milestone>("lk_privavia_milestone_modifiedonbehalfby", null, value);
				// Closes the milestone group. Every milestone property raises changing and changed
				// around exactly one SetRelatedEntities call.
				this.OnPropertyChanged("lk_privavia_milestone_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_phase_createdby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_phase_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_phase> lk_privavia_phase_createdby
		{
			get
			{
				// The target type switches to privavia_phase. The same read-only lookup applies:
				// only records already held under this name come back.
				return this.GetRelatedEntities<Xrm.privavia_phase>("lk_privavia_phase_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_phase_createdby");
				// The type argument privavia_phase must match the property type and the getter, or
				// a value assigned here would not be readable through the getter's typed view.
				this.SetRelatedEntities<Xrm.privavia_phase>("lk_privavia_phase_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_phase_createdby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_phase_createdonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_phase_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_phase> lk_privavia_phase_createdonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_phase>("lk_privavia_phase_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_phase_createdonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_phase>("lk_privavia_phase_createdonbehalfby", null, value);
				// Raised last so that observers see the phase collection that was just stored
				// under createdonbehalfby.
				this.OnPropertyChanged("lk_privavia_phase_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_phase_modifiedby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_phase_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_phase> lk_privavia_phase_modifiedby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_phase>("lk_privavia_phase_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_phase_modifiedby");
				// Stores phases under modifiedby. The name is copied verbatim from the attribute,
				// including the lowercase form used throughout.
				this.SetRelatedEntities<Xrm.privavia_phase>("lk_privavia_phase_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_phase_modifiedby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_phase_modifiedonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_phase_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_phase> lk_privavia_phase_modifiedonbehalfby
		{
			get
			{
				// Reads phases stored under modifiedonbehalfby, the fourth key for this target
				// type.
				return this.GetRelatedEntities<Xrm.privavia_phase>("lk_privavia_phase_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_phase_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_phase>("lk_privavia_phase_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_phase_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_project_createdby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_project_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_project> lk_privavia_project_createdby
		{
			get
			{
				// The target type switches to privavia_project. For example, with five projects
				// loaded under createdby, this returns five, while the modifiedby property may
				// return a different set.
				return this.GetRelatedEntities<Xrm.privavia_project>("lk_privavia_project_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_project_createdby");
				// Replaces the project collection stored under createdby. Nothing is sent to the
				// server by this assignment itself.
				this.SetRelatedEntities<Xrm.privavia_project>("lk_privavia_project_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_project_createdby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_project_createdonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_project_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_project> lk_privavia_project_createdonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_project>("lk_privavia_project_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_project_createdonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_project>("lk_privavia_project_createdonbehalfby", null, value);
				// Ends the notification pair for the createdonbehalfby project collection, after
				// the store has taken effect.
				this.OnPropertyChanged("lk_privavia_project_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_project_modifiedby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_project_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_project> lk_privavia_project_modifiedby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_project>("lk_privavia_project_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_project_modifiedby");
				this.SetRelatedEntities<Xrm.privavia_project>("lk_privavia_project_modifiedby", null, value);
				// Raised after the project collection stored under modifiedby has been replaced.
				this.OnPropertyChanged("lk_privavia_project_modifiedby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_project_modifiedonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_project_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_project> lk_privavia_project_modifiedonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_project>("lk_privavia_project_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_project_modifiedonbehalfby");
				// Stores projects under the modifiedonbehalfby key, leaving the three other
				// project keys untouched.
				this.SetRelatedEntities<Xrm.privavia_project>("lk_privavia_project_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_project_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_projectresource_createdby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_projectresource_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_projectresource> lk_privavia_projectresource_createdby
		{
			get
			{
				// The target type switches to privavia_projectresource. As with every getter here,
				// the second argument is a null role because the two ends are different entity
				// types.
				return this.GetRelatedEntities<Xrm.privavia_projectresource>("lk_privavia_projectresource_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_projectresource_createdby");
				this.SetRelatedEntities<Xrm.privavia_projectresource>("lk_privavia_projectresource_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_projectresource_createdby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_projectresource_createdonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_projectresource_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_projectresource> lk_privavia_projectresource_createdonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_projectresource>("lk_privavia_projectresource_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_projectresource_createdonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_projectresource>("lk_privavia_projectresource_createdonbehalfby", null, value);
				// Notifies observers once the project resource collection under createdonbehalfby
				// has been replaced.
				this.OnPropertyChanged("lk_privavia_projectresource_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_projectresource_modifiedby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_projectresource_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_projectresource> lk_privavia_projectresource_modifiedby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_projectresource>("lk_privavia_projectresource_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_projectresource_modifiedby");
				// Overwrites the project resource collection under modifiedby as a whole. Earlier
				// contents are not kept.
				this.SetRelatedEntities<Xrm.privavia_projectresource>("lk_privavia_projectresource_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_projectresource_modifiedby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_projectresource_modifiedonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_projectresource_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_projectresource> lk_privavia_projectresource_modifiedonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_projectresource>("lk_privavia_projectresource_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_projectresource_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_projectresource>("lk_privavia_projectresource_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_projectresource_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_projecttask_createdby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_projecttask_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_projecttask> lk_privavia_projecttask_createdby
		{
			get
			{
				// The target type switches to privavia_projecttask. Records come only from what
				// has already been loaded onto this user under this name.
				return this.GetRelatedEntities<Xrm.privavia_projecttask>("lk_privavia_projecttask_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_projecttask_createdby");
				this.SetRelatedEntities<Xrm.privavia_projecttask>("lk_privavia_projecttask_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_projecttask_createdby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_projecttask_createdonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_projecttask_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_projecttask> lk_privavia_projecttask_createdonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_projecttask>("lk_privavia_projecttask_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_projecttask_createdonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_projecttask>("lk_privavia_projecttask_createdonbehalfby", null, value);
				// Raised after the task collection under createdonbehalfby is stored, so a re-read
				// inside a handler returns the new tasks.
				this.OnPropertyChanged("lk_privavia_projecttask_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_projecttask_modifiedby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_projecttask_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_projecttask> lk_privavia_projecttask_modifiedby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_projecttask>("lk_privavia_projecttask_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_projecttask_modifiedby");
				// Stores tasks under modifiedby, a key separate from the createdby and
				// createdonbehalfby task collections.
				this.SetRelatedEntities<Xrm.privavia_projecttask>("lk_privavia_projecttask_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_projecttask_modifiedby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_projecttask_modifiedonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_projecttask_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_projecttask> lk_privavia_projecttask_modifiedonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_projecttask>("lk_privavia_projecttask_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_projecttask_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_projecttask>("lk_privavia_projecttask_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_projecttask_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_projecttemplate_createdby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_projecttemplate_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_projecttemplate> lk_privavia_projecttemplate_createdby
		{
			get
			{
				// The target type switches to privavia_projecttemplate. It is a different entity
				// class from privavia_jobtasktemplate, and each has its own relationship names.
				return this.GetRelatedEntities<Xrm.privavia_projecttemplate>("lk_privavia_projecttemplate_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_projecttemplate_createdby");
				this.SetRelatedEntities<Xrm.privavia_projecttemplate>("lk_privavia_projecttemplate_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_projecttemplate_createdby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_projecttemplate_createdonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_projecttemplate_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_projecttemplate> lk_privavia_projecttemplate_createdonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_projecttemplate>("lk_privavia_projecttemplate_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_projecttemplate_createdonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_projecttemplate>("lk_privavia_projecttemplate_createdonbehalfby", null, value);
				// Completes the changing and changed pair for project templates stored under
				// createdonbehalfby.
				this.OnPropertyChanged("lk_privavia_projecttemplate_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_projecttemplate_modifiedby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_projecttemplate_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_projecttemplate> lk_privavia_projecttemplate_modifiedby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_projecttemplate>("lk_privavia_projecttemplate_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_projecttemplate_modifiedby");
				// Replaces the project template collection held under modifiedby.
				this.SetRelatedEntities<Xrm.privavia_projecttemplate>("lk_privavia_projecttemplate_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_projecttemplate_modifiedby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_projecttemplate_modifiedonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_projecttemplate_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_projecttemplate> lk_privavia_projecttemplate_modifiedonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_projecttemplate>("lk_privavia_projecttemplate_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_projecttemplate_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_projecttemplate>("lk_privavia_projecttemplate_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_projecttemplate_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_resource_createdby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_resource_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_resource> lk_privavia_resource_createdby
		{
			get
			{
				// The target type switches to privavia_resource. For example, assigning a
				// two-element list and then reading back yields those same two resources.
				return this.GetRelatedEntities<Xrm.privavia_resource>("lk_privavia_resource_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_resource_createdby");
				this.SetRelatedEntities<Xrm.privavia_resource>("lk_privavia_resource_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_resource_createdby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_resource_createdonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_resource_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_resource> lk_privavia_resource_createdonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_resource>("lk_privavia_resource_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_resource_createdonbehalfby");
				this.SetRelatedEntities<Xrm.privavia_resource>("lk_privavia_resource_createdonbehalfby", null, value);
				// Raised after the resource collection under createdonbehalfby has been stored.
				this.OnPropertyChanged("lk_privavia_resource_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_resource_modifiedby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_resource_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_resource> lk_privavia_resource_modifiedby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_resource>("lk_privavia_resource_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_resource_modifiedby");
				// Stores resources under modifiedby without affecting the createdby,
				// createdonbehalfby or modifiedonbehalfby resource collections.
				this.SetRelatedEntities<Xrm.privavia_resource>("lk_privavia_resource_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_resource_modifiedby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_resource_modifiedonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_resource_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_resource> lk_privavia_resource_modifiedonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_resource>("lk_privavia_resource_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_resource_modifiedonbehalfby");
				// Replaces the resource collection under modifiedonbehalfby, the last of the four
				// resource keys.
				this.SetRelatedEntities<Xrm.privavia_resource>("lk_privavia_resource_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_resource_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_privavia_resourcegroup_createdby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_resourcegroup_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_resourcegroup> lk_privavia_resourcegroup_createdby
		{
			get
			{
				// This is the one privavia_resourcegroup relationship exposed here, so it is the
				// only way this class reads resource groups linked to the user.
				return this.GetRelatedEntities<Xrm.privavia_resourcegroup>("lk_privavia_resourcegroup_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_resourcegroup_createdby");
				// Stores resource groups under createdby with a null role, following the same
				// pattern as every other setter in this class.
				this.SetRelatedEntities<Xrm.privavia_resourcegroup>("lk_privavia_resourcegroup_createdby", null, value);
				// Raised after the resource group collection has been replaced, which completes
				// the notification pair for the last property.
				this.OnPropertyChanged("lk_privavia_resourcegroup_createdby");
			}
		}
	}
}
