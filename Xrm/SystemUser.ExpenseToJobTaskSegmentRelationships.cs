/*
 * Exposes, on the SystemUser entity, 36 one-to-many relationship properties that link a user to
 * privavia_ records of nine types, four per type: creator, delegate creator, modifier and delegate
 * modifier. Each getter reads the related records through GetRelatedEntities, inherited from the
 * SDK base class Entity and keyed by the relationship schema name. Each setter writes them back
 * through SetRelatedEntities. Every setter raises a changing notice, stores the value, then raises
 * a changed notice, each time passing a property name identical to the schema name. The properties
 * keep no fields of their own, so all their state lives in the related-entities collection that
 * the entity inherits from Entity.
 */
namespace Xrm

{

	/// <summary>
	/// 'SystemUser'.<br />
	/// User with access to the Microsoft CRM system and who owns objects in the Microsoft CRM database.
	/// </summary>
	public partial class SystemUser : Microsoft.Xrm.Sdk.Entity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		#region 'lk_privavia_expense_createdby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_expense_createdby'.<br />
		/// Unique identifier of the user who created the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_expense_createdby")]
		public System.Collections.Generic.IEnumerable<privavia_expense> lk_privavia_expense_createdby
		{
			// Reads only what is already held in the entity's related-entities collection under
			// this schema name. The getter makes no server request, so records appear here only
			// after they were loaded into the entity or assigned through the setter.
			get
			{
				// The null role argument means no primary entity role is given. That is enough
				// because this relationship joins SystemUser to privavia_expense, two different
				// entity types, so there is no self-referencing ambiguity to resolve.
				return this.GetRelatedEntities<privavia_expense>("lk_privavia_expense_createdby", null);
			}
			// No equality check comes before the write, so assigning the same sequence again still
			// raises both notifications.
			set
			{
				// The changing notice is raised before the store so a listener can still see the
				// old related set. If SetRelatedEntities throws, this notice has already gone out
				// and the changed notice below is never raised.
				this.OnPropertyChanging("lk_privavia_expense_createdby");
				this.SetRelatedEntities<privavia_expense>("lk_privavia_expense_createdby", null, value);
				// The name passed here must stay identical to the attribute value, the getter key
				// and the property name, since the store and the listeners both match on this
				// exact string.
				this.OnPropertyChanged("lk_privavia_expense_createdby");
			}
		}
		
		#endregion

		#region 'lk_privavia_expense_createdonbehalfby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_expense_createdonbehalfby'.<br />
		/// Unique identifier of the delegate user who created the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_expense_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<privavia_expense> lk_privavia_expense_createdonbehalfby
		{
			get
			{
				// Uses the same key string as the attribute above. If the getter and setter
				// strings ever differed, they would address different slots in the
				// related-entities collection.
				return this.GetRelatedEntities<privavia_expense>("lk_privavia_expense_createdonbehalfby", null);
			}
			set
			{
				// The two notices bracket the store, so a bound view gets changing, then the new
				// value, then changed for this delegate-creator set.
				this.OnPropertyChanging("lk_privavia_expense_createdonbehalfby");
				this.SetRelatedEntities<privavia_expense>("lk_privavia_expense_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_expense_createdonbehalfby");
			}
		}
		
		#endregion

		#region 'lk_privavia_expense_modifiedby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_expense_modifiedby'.<br />
		/// Unique identifier of the user who modified the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_expense_modifiedby")]
		public System.Collections.Generic.IEnumerable<privavia_expense> lk_privavia_expense_modifiedby
		{
			get
			{
				// Each call re-reads the collection and nothing is cached in this class, so a
				// later assignment is visible on the next read.
				return this.GetRelatedEntities<privavia_expense>("lk_privavia_expense_modifiedby", null);
			}
			set
			{
				// The property name given to the notice equals the relationship schema name, so
				// handlers that filter by property name match this string.
				this.OnPropertyChanging("lk_privavia_expense_modifiedby");
				this.SetRelatedEntities<privavia_expense>("lk_privavia_expense_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_expense_modifiedby");
			}
		}
		
		#endregion

		#region 'lk_privavia_expense_modifiedonbehalfby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_expense_modifiedonbehalfby'.<br />
		/// Unique identifier of the delegate user who modified the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_expense_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<privavia_expense> lk_privavia_expense_modifiedonbehalfby
		{
			get
			{
				// This key is distinct from lk_privavia_expense_modifiedby even though both yield
				// privavia_expense records, so the two sets are stored and replaced independently.
				return this.GetRelatedEntities<privavia_expense>("lk_privavia_expense_modifiedonbehalfby", null);
			}
			set
			{
				// The order is changing, store, changed. Reordering these calls would let
				// listeners receive the changed notice before the collection actually holds the
				// new records.
				this.OnPropertyChanging("lk_privavia_expense_modifiedonbehalfby");
				this.SetRelatedEntities<privavia_expense>("lk_privavia_expense_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_expense_modifiedonbehalfby");
			}
		}
		
		#endregion

		#region 'lk_privavia_expensetype_createdby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_expensetype_createdby'.<br />
		/// Unique identifier of the user who created the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_expensetype_createdby")]
		public System.Collections.Generic.IEnumerable<privavia_expensetype> lk_privavia_expensetype_createdby
		{
			// Starts the four privavia_expensetype relationships. Like the expense ones, they
			// differ only in schema name and element type.
			get
			{
				return this.GetRelatedEntities<privavia_expensetype>("lk_privavia_expensetype_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_expensetype_createdby");
				// Stores the given sequence under this schema name with no role, replacing
				// whatever this entity held for the same key.
				this.SetRelatedEntities<privavia_expensetype>("lk_privavia_expensetype_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_expensetype_createdby");
			}
		}
		
		#endregion

		#region 'lk_privavia_expensetype_createdonbehalfby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_expensetype_createdonbehalfby'.<br />
		/// Unique identifier of the delegate user who created the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_expensetype_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<privavia_expensetype> lk_privavia_expensetype_createdonbehalfby
		{
			get
			{
				// Returns whatever sequence is present for this key. Callers should not assume
				// records were fetched unless the relationship was loaded into the entity first.
				return this.GetRelatedEntities<privavia_expensetype>("lk_privavia_expensetype_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_expensetype_createdonbehalfby");
				this.SetRelatedEntities<privavia_expensetype>("lk_privavia_expensetype_createdonbehalfby", null, value);
				// Raised only after the store succeeds, so a handler reading the property at this
				// point gets the new set.
				this.OnPropertyChanged("lk_privavia_expensetype_createdonbehalfby");
			}
		}
		
		#endregion

		#region 'lk_privavia_expensetype_modifiedby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_expensetype_modifiedby'.<br />
		/// Unique identifier of the user who modified the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_expensetype_modifiedby")]
		public System.Collections.Generic.IEnumerable<privavia_expensetype> lk_privavia_expensetype_modifiedby
		{
			get
			{
				// This is the read side of the pair. It shares its key string with the setter
				// below, which is how a value assigned there comes back here.
				return this.GetRelatedEntities<privavia_expensetype>("lk_privavia_expensetype_modifiedby", null);
			}
			set
			{
				// There is no guard on the incoming value, so whatever the caller passes,
				// including an empty sequence, is forwarded directly to SetRelatedEntities.
				this.OnPropertyChanging("lk_privavia_expensetype_modifiedby");
				this.SetRelatedEntities<privavia_expensetype>("lk_privavia_expensetype_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_expensetype_modifiedby");
			}
		}
		
		#endregion

		#region 'lk_privavia_expensetype_modifiedonbehalfby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_expensetype_modifiedonbehalfby'.<br />
		/// Unique identifier of the delegate user who modified the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_expensetype_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<privavia_expensetype> lk_privavia_expensetype_modifiedonbehalfby
		{
			get
			{
				// The role is null again: the relationship links two distinct entity types, so the
				// schema name alone identifies the slot.
				return this.GetRelatedEntities<privavia_expensetype>("lk_privavia_expensetype_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_expensetype_modifiedonbehalfby");
				// Completes the bracket opened by the changing notice, and both notices name the
				// same property.
				this.SetRelatedEntities<privavia_expensetype>("lk_privavia_expensetype_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_expensetype_modifiedonbehalfby");
			}
		}
		
		#endregion

		#region 'lk_privavia_invoice_createdby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_invoice_createdby'.<br />
		/// Unique identifier of the user who created the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_invoice_createdby")]
		public System.Collections.Generic.IEnumerable<privavia_invoice> lk_privavia_invoice_createdby
		{
			// Begins the invoice relationships, which follow the same four-role pattern as above
			// with privavia_invoice as the element type.
			get
			{
				return this.GetRelatedEntities<privavia_invoice>("lk_privavia_invoice_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_invoice_createdby");
				// Writes into the collection inherited from Entity, the same one the getter reads.
				// Get and set stay consistent only while both use this exact key.
				this.SetRelatedEntities<privavia_invoice>("lk_privavia_invoice_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_invoice_createdby");
			}
		}
		
		#endregion

		#region 'lk_privavia_invoice_createdonbehalfby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_invoice_createdonbehalfby'.<br />
		/// Unique identifier of the delegate user who created the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_invoice_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<privavia_invoice> lk_privavia_invoice_createdonbehalfby
		{
			get
			{
				// Whether results are empty or absent depends solely on what was loaded into the
				// entity, because the getter performs no lookup of its own.
				return this.GetRelatedEntities<privavia_invoice>("lk_privavia_invoice_createdonbehalfby", null);
			}
			set
			{
				// Raised before the write even when the value is unchanged, since the setter does
				// no comparison.
				this.OnPropertyChanging("lk_privavia_invoice_createdonbehalfby");
				this.SetRelatedEntities<privavia_invoice>("lk_privavia_invoice_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_invoice_createdonbehalfby");
			}
		}
		
		#endregion

		#region 'lk_privavia_invoice_modifiedby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_invoice_modifiedby'.<br />
		/// Unique identifier of the user who modified the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_invoice_modifiedby")]
		public System.Collections.Generic.IEnumerable<privavia_invoice> lk_privavia_invoice_modifiedby
		{
			get
			{
				// Keyed on lk_privavia_invoice_modifiedby. Renaming the property alone leaves the
				// key and the notices unchanged, so every occurrence of this string has to change
				// together.
				return this.GetRelatedEntities<privavia_invoice>("lk_privavia_invoice_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_invoice_modifiedby");
				this.SetRelatedEntities<privavia_invoice>("lk_privavia_invoice_modifiedby", null, value);
				// Listeners keyed on this property refresh here, after the collection already
				// holds the new invoices.
				this.OnPropertyChanged("lk_privavia_invoice_modifiedby");
			}
		}
		
		#endregion

		#region 'lk_privavia_invoice_modifiedonbehalfby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_invoice_modifiedonbehalfby'.<br />
		/// Unique identifier of the delegate user who modified the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_invoice_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<privavia_invoice> lk_privavia_invoice_modifiedonbehalfby
		{
			get
			{
				// Reads the delegate-modifier invoice set. Its key is distinct from the plain
				// modifier one, so each set is assigned and read on its own.
				return this.GetRelatedEntities<privavia_invoice>("lk_privavia_invoice_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_invoice_modifiedonbehalfby");
				// The null role mirrors the getter. The read and write sides must pass the same
				// role to reach the same slot.
				this.SetRelatedEntities<privavia_invoice>("lk_privavia_invoice_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_invoice_modifiedonbehalfby");
			}
		}
		
		#endregion

		#region 'lk_privavia_invoicedetail_createdby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_invoicedetail_createdby'.<br />
		/// Unique identifier of the user who created the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_invoicedetail_createdby")]
		public System.Collections.Generic.IEnumerable<privavia_invoicedetail> lk_privavia_invoicedetail_createdby
		{
			// Begins the invoice-detail relationships, whose element type is
			// privavia_invoicedetail and which are keyed like the others by the relationship
			// schema name.
			get
			{
				return this.GetRelatedEntities<privavia_invoicedetail>("lk_privavia_invoicedetail_createdby", null);
			}
			set
			{
				// The notice comes before the store so observers can act on the state as it was
				// before the change.
				this.OnPropertyChanging("lk_privavia_invoicedetail_createdby");
				this.SetRelatedEntities<privavia_invoicedetail>("lk_privavia_invoicedetail_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_invoicedetail_createdby");
			}
		}
		
		#endregion

		#region 'lk_privavia_invoicedetail_createdonbehalfby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_invoicedetail_createdonbehalfby'.<br />
		/// Unique identifier of the delegate user who created the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_invoicedetail_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<privavia_invoicedetail> lk_privavia_invoicedetail_createdonbehalfby
		{
			get
			{
				// Returns the sequence held in memory for this key, which reflects any earlier
				// assignment through the setter below without a round trip.
				return this.GetRelatedEntities<privavia_invoicedetail>("lk_privavia_invoicedetail_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_invoicedetail_createdonbehalfby");
				this.SetRelatedEntities<privavia_invoicedetail>("lk_privavia_invoicedetail_createdonbehalfby", null, value);
				// A handler receiving this notice can read the property back and get the records
				// just stored.
				this.OnPropertyChanged("lk_privavia_invoicedetail_createdonbehalfby");
			}
		}
		
		#endregion

		#region 'lk_privavia_invoicedetail_modifiedby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_invoicedetail_modifiedby'.<br />
		/// Unique identifier of the user who modified the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_invoicedetail_modifiedby")]
		public System.Collections.Generic.IEnumerable<privavia_invoicedetail> lk_privavia_invoicedetail_modifiedby
		{
			get
			{
				// Reading raises no notice; only the setter signals changes.
				return this.GetRelatedEntities<privavia_invoicedetail>("lk_privavia_invoicedetail_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_invoicedetail_modifiedby");
				// Assigning here replaces the invoice-detail set under the modifier key only, and
				// the other three invoice-detail keys are left as they were.
				this.SetRelatedEntities<privavia_invoicedetail>("lk_privavia_invoicedetail_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_invoicedetail_modifiedby");
			}
		}
		
		#endregion

		#region 'lk_privavia_invoicedetail_modifiedonbehalfby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_invoicedetail_modifiedonbehalfby'.<br />
		/// Unique identifier of the delegate user who modified the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_invoicedetail_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<privavia_invoicedetail> lk_privavia_invoicedetail_modifiedonbehalfby
		{
			get
			{
				// The last invoice-detail relationship uses the same read path through
				// GetRelatedEntities, with no role.
				return this.GetRelatedEntities<privavia_invoicedetail>("lk_privavia_invoicedetail_modifiedonbehalfby", null);
			}
			set
			{
				// Announces the change with the property name, which for every relationship in
				// this class equals the schema name.
				this.OnPropertyChanging("lk_privavia_invoicedetail_modifiedonbehalfby");
				this.SetRelatedEntities<privavia_invoicedetail>("lk_privavia_invoicedetail_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_invoicedetail_modifiedonbehalfby");
			}
		}
		
		#endregion

		#region 'lk_privavia_invoiceprinter_createdby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_invoiceprinter_createdby'.<br />
		/// Unique identifier of the user who created the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_invoiceprinter_createdby")]
		public System.Collections.Generic.IEnumerable<privavia_invoiceprinter> lk_privavia_invoiceprinter_createdby
		{
			// Begins the relationships whose element type is privavia_invoiceprinter.
			get
			{
				// Resolves the key from the schema name string alone. A typo here would still
				// compile, yet it would read a slot that nothing writes.
				return this.GetRelatedEntities<privavia_invoiceprinter>("lk_privavia_invoiceprinter_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_invoiceprinter_createdby");
				// Stores the caller's sequence as given; no filtering or validation of the records
				// happens in this class.
				this.SetRelatedEntities<privavia_invoiceprinter>("lk_privavia_invoiceprinter_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_invoiceprinter_createdby");
			}
		}
		
		#endregion

		#region 'lk_privavia_invoiceprinter_createdonbehalfby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_invoiceprinter_createdonbehalfby'.<br />
		/// Unique identifier of the delegate user who created the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_invoiceprinter_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<privavia_invoiceprinter> lk_privavia_invoiceprinter_createdonbehalfby
		{
			get
			{
				// Yields privavia_invoiceprinter records for the delegate-creator relationship
				// from the in-memory collection.
				return this.GetRelatedEntities<privavia_invoiceprinter>("lk_privavia_invoiceprinter_createdonbehalfby", null);
			}
			set
			{
				// If the store throws, listeners are left with a changing notice that has no
				// matching changed notice.
				this.OnPropertyChanging("lk_privavia_invoiceprinter_createdonbehalfby");
				this.SetRelatedEntities<privavia_invoiceprinter>("lk_privavia_invoiceprinter_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_invoiceprinter_createdonbehalfby");
			}
		}
		
		#endregion

		#region 'lk_privavia_invoiceprinter_modifiedby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_invoiceprinter_modifiedby'.<br />
		/// Unique identifier of the user who modified the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_invoiceprinter_modifiedby")]
		public System.Collections.Generic.IEnumerable<privavia_invoiceprinter> lk_privavia_invoiceprinter_modifiedby
		{
			get
			{
				// Uses a separate slot from the delegate-modifier relationship, even though both
				// return privavia_invoiceprinter.
				return this.GetRelatedEntities<privavia_invoiceprinter>("lk_privavia_invoiceprinter_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_invoiceprinter_modifiedby");
				this.SetRelatedEntities<privavia_invoiceprinter>("lk_privavia_invoiceprinter_modifiedby", null, value);
				// Fires even if the assigned sequence equals the previous one, since no comparison
				// is made.
				this.OnPropertyChanged("lk_privavia_invoiceprinter_modifiedby");
			}
		}
		
		#endregion

		#region 'lk_privavia_invoiceprinter_modifiedonbehalfby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_invoiceprinter_modifiedonbehalfby'.<br />
		/// Unique identifier of the delegate user who modified the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_invoiceprinter_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<privavia_invoiceprinter> lk_privavia_invoiceprinter_modifiedonbehalfby
		{
			get
			{
				// Returns whatever has been placed under this key. An entity retrieved without
				// this relationship loaded has no loaded records here to enumerate.
				return this.GetRelatedEntities<privavia_invoiceprinter>("lk_privavia_invoiceprinter_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_invoiceprinter_modifiedonbehalfby");
				// Stored with a null role to match the getter, so an assignment here is what the
				// next read returns.
				this.SetRelatedEntities<privavia_invoiceprinter>("lk_privavia_invoiceprinter_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_invoiceprinter_modifiedonbehalfby");
			}
		}
		
		#endregion

		#region 'lk_privavia_issue_createdby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_issue_createdby'.<br />
		/// Unique identifier of the user who created the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_issue_createdby")]
		public System.Collections.Generic.IEnumerable<privavia_issue> lk_privavia_issue_createdby
		{
			// Begins the relationships whose element type is privavia_issue, using the same
			// four-role layout.
			get
			{
				return this.GetRelatedEntities<privavia_issue>("lk_privavia_issue_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_issue_createdby");
				// Replaces the creator set for issues under this key, and the other issue
				// relationship keys are left as they were.
				this.SetRelatedEntities<privavia_issue>("lk_privavia_issue_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_issue_createdby");
			}
		}
		
		#endregion

		#region 'lk_privavia_issue_createdonbehalfby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_issue_createdonbehalfby'.<br />
		/// Unique identifier of the delegate user who created the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_issue_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<privavia_issue> lk_privavia_issue_createdonbehalfby
		{
			get
			{
				// The getter has no side effects and raises no notification.
				return this.GetRelatedEntities<privavia_issue>("lk_privavia_issue_createdonbehalfby", null);
			}
			set
			{
				// Announces the change by property name before the delegate-creator set is
				// written.
				this.OnPropertyChanging("lk_privavia_issue_createdonbehalfby");
				this.SetRelatedEntities<privavia_issue>("lk_privavia_issue_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_issue_createdonbehalfby");
			}
		}
		
		#endregion

		#region 'lk_privavia_issue_modifiedby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_issue_modifiedby'.<br />
		/// Unique identifier of the user who modified the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_issue_modifiedby")]
		public System.Collections.Generic.IEnumerable<privavia_issue> lk_privavia_issue_modifiedby
		{
			get
			{
				// Reads the modifier issue set. A null role is enough because the two ends are
				// different entity types.
				return this.GetRelatedEntities<privavia_issue>("lk_privavia_issue_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_issue_modifiedby");
				this.SetRelatedEntities<privavia_issue>("lk_privavia_issue_modifiedby", null, value);
				// Raised last, so handlers see the updated issue set when they read the property
				// back.
				this.OnPropertyChanged("lk_privavia_issue_modifiedby");
			}
		}
		
		#endregion

		#region 'lk_privavia_issue_modifiedonbehalfby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_issue_modifiedonbehalfby'.<br />
		/// Unique identifier of the delegate user who modified the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_issue_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<privavia_issue> lk_privavia_issue_modifiedonbehalfby
		{
			get
			{
				// The key string must equal the attribute value above, since both name the same
				// relationship.
				return this.GetRelatedEntities<privavia_issue>("lk_privavia_issue_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_issue_modifiedonbehalfby");
				// Forwards the value to the base class without checking it in this class.
				this.SetRelatedEntities<privavia_issue>("lk_privavia_issue_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_issue_modifiedonbehalfby");
			}
		}
		
		#endregion

		#region 'lk_privavia_jobtaskdependencie_createdby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_jobtaskdependencie_createdby'.<br />
		/// Unique identifier of the user who created the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_jobtaskdependencie_createdby")]
		public System.Collections.Generic.IEnumerable<privavia_jobtaskdependencie> lk_privavia_jobtaskdependencie_createdby
		{
			// Begins the privavia_jobtaskdependencie relationships. The element type and keys use
			// that exact spelling, and every occurrence must keep it.
			get
			{
				return this.GetRelatedEntities<privavia_jobtaskdependencie>("lk_privavia_jobtaskdependencie_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_jobtaskdependencie_createdby");
				// Stores under the creator key only, so reads of the other three keys for this
				// type are unaffected.
				this.SetRelatedEntities<privavia_jobtaskdependencie>("lk_privavia_jobtaskdependencie_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_jobtaskdependencie_createdby");
			}
		}
		
		#endregion

		#region 'lk_privavia_jobtaskdependencie_createdonbehalfby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_jobtaskdependencie_createdonbehalfby'.<br />
		/// Unique identifier of the delegate user who created the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_jobtaskdependencie_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<privavia_jobtaskdependencie> lk_privavia_jobtaskdependencie_createdonbehalfby
		{
			get
			{
				// This is an in-memory read. To populate it, the relationship must have been
				// loaded into this entity or assigned through the setter.
				return this.GetRelatedEntities<privavia_jobtaskdependencie>("lk_privavia_jobtaskdependencie_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_jobtaskdependencie_createdonbehalfby");
				this.SetRelatedEntities<privavia_jobtaskdependencie>("lk_privavia_jobtaskdependencie_createdonbehalfby", null, value);
				// The changed notice follows the store and completes the pair started by the
				// changing notice.
				this.OnPropertyChanged("lk_privavia_jobtaskdependencie_createdonbehalfby");
			}
		}
		
		#endregion

		#region 'lk_privavia_jobtaskdependencie_modifiedby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_jobtaskdependencie_modifiedby'.<br />
		/// Unique identifier of the user who modified the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_jobtaskdependencie_modifiedby")]
		public System.Collections.Generic.IEnumerable<privavia_jobtaskdependencie> lk_privavia_jobtaskdependencie_modifiedby
		{
			get
			{
				// Uses a key distinct from the delegate-modifier variant, although both return the
				// same element type.
				return this.GetRelatedEntities<privavia_jobtaskdependencie>("lk_privavia_jobtaskdependencie_modifiedby", null);
			}
			set
			{
				// There is no old-versus-new check, so every assignment produces a changing
				// notice.
				this.OnPropertyChanging("lk_privavia_jobtaskdependencie_modifiedby");
				this.SetRelatedEntities<privavia_jobtaskdependencie>("lk_privavia_jobtaskdependencie_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_jobtaskdependencie_modifiedby");
			}
		}
		
		#endregion

		#region 'lk_privavia_jobtaskdependencie_modifiedonbehalfby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_jobtaskdependencie_modifiedonbehalfby'.<br />
		/// Unique identifier of the delegate user who modified the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_jobtaskdependencie_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<privavia_jobtaskdependencie> lk_privavia_jobtaskdependencie_modifiedonbehalfby
		{
			get
			{
				// Uses a null role: the two ends differ in type, so the schema name is enough to
				// identify the slot.
				return this.GetRelatedEntities<privavia_jobtaskdependencie>("lk_privavia_jobtaskdependencie_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_jobtaskdependencie_modifiedonbehalfby");
				// Writes through the related-entities store inherited from Entity, the same store
				// every getter in this file reads.
				this.SetRelatedEntities<privavia_jobtaskdependencie>("lk_privavia_jobtaskdependencie_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_jobtaskdependencie_modifiedonbehalfby");
			}
		}
		
		#endregion

		#region 'lk_privavia_jobtaskresource_createdby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_jobtaskresource_createdby'.<br />
		/// Unique identifier of the user who created the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_jobtaskresource_createdby")]
		public System.Collections.Generic.IEnumerable<privavia_jobtaskresource> lk_privavia_jobtaskresource_createdby
		{
			// Begins the privavia_jobtaskresource relationships, which use the same four-role
			// layout as the blocks above.
			get
			{
				return this.GetRelatedEntities<privavia_jobtaskresource>("lk_privavia_jobtaskresource_createdby", null);
			}
			set
			{
				// The order matters: changing first, then the store, then changed, so observers
				// never get a changed notice for a value not yet stored.
				this.OnPropertyChanging("lk_privavia_jobtaskresource_createdby");
				this.SetRelatedEntities<privavia_jobtaskresource>("lk_privavia_jobtaskresource_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_jobtaskresource_createdby");
			}
		}
		
		#endregion

		#region 'lk_privavia_jobtaskresource_createdonbehalfby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_jobtaskresource_createdonbehalfby'.<br />
		/// Unique identifier of the delegate user who created the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_jobtaskresource_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<privavia_jobtaskresource> lk_privavia_jobtaskresource_createdonbehalfby
		{
			get
			{
				// Returns the delegate-creator set held in memory; no query is issued from here.
				return this.GetRelatedEntities<privavia_jobtaskresource>("lk_privavia_jobtaskresource_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_jobtaskresource_createdonbehalfby");
				this.SetRelatedEntities<privavia_jobtaskresource>("lk_privavia_jobtaskresource_createdonbehalfby", null, value);
				// Handlers that read the property at this point get the sequence just stored.
				this.OnPropertyChanged("lk_privavia_jobtaskresource_createdonbehalfby");
			}
		}
		
		#endregion

		#region 'lk_privavia_jobtaskresource_modifiedby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_jobtaskresource_modifiedby'.<br />
		/// Unique identifier of the user who modified the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_jobtaskresource_modifiedby")]
		public System.Collections.Generic.IEnumerable<privavia_jobtaskresource> lk_privavia_jobtaskresource_modifiedby
		{
			get
			{
				// The lookup is done by this literal, not by the property's name, so the literal
				// must match the attribute string exactly.
				return this.GetRelatedEntities<privavia_jobtaskresource>("lk_privavia_jobtaskresource_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_jobtaskresource_modifiedby");
				// Replaces only the modifier slot for privavia_jobtaskresource; the other three
				// slots for that type are untouched.
				this.SetRelatedEntities<privavia_jobtaskresource>("lk_privavia_jobtaskresource_modifiedby", null, value);
				this.OnPropertyChanged("lk_privavia_jobtaskresource_modifiedby");
			}
		}
		
		#endregion

		#region 'lk_privavia_jobtaskresource_modifiedonbehalfby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_jobtaskresource_modifiedonbehalfby'.<br />
		/// Unique identifier of the delegate user who modified the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_jobtaskresource_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<privavia_jobtaskresource> lk_privavia_jobtaskresource_modifiedonbehalfby
		{
			get
			{
				// Reading raises no notification.
				return this.GetRelatedEntities<privavia_jobtaskresource>("lk_privavia_jobtaskresource_modifiedonbehalfby", null);
			}
			set
			{
				// If the store throws, this changing notice stands without a changed notice.
				this.OnPropertyChanging("lk_privavia_jobtaskresource_modifiedonbehalfby");
				this.SetRelatedEntities<privavia_jobtaskresource>("lk_privavia_jobtaskresource_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_jobtaskresource_modifiedonbehalfby");
			}
		}
		
		#endregion

		#region 'lk_privavia_jobtasksegment_createdby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_jobtasksegment_createdby'.<br />
		/// Unique identifier of the user who created the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_jobtasksegment_createdby")]
		public System.Collections.Generic.IEnumerable<privavia_jobtasksegment> lk_privavia_jobtasksegment_createdby
		{
			// Begins the privavia_jobtasksegment relationships, the last four in this class.
			get
			{
				return this.GetRelatedEntities<privavia_jobtasksegment>("lk_privavia_jobtasksegment_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_jobtasksegment_createdby");
				// Writes the creator set for segments with a null role, matching the getter's key
				// and role.
				this.SetRelatedEntities<privavia_jobtasksegment>("lk_privavia_jobtasksegment_createdby", null, value);
				this.OnPropertyChanged("lk_privavia_jobtasksegment_createdby");
			}
		}
		
		#endregion

		#region 'lk_privavia_jobtasksegment_createdonbehalfby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_jobtasksegment_createdonbehalfby'.<br />
		/// Unique identifier of the delegate user who created the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_jobtasksegment_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<privavia_jobtasksegment> lk_privavia_jobtasksegment_createdonbehalfby
		{
			get
			{
				// Reflects the last assignment through the setter below, or whatever was loaded
				// for this key.
				return this.GetRelatedEntities<privavia_jobtasksegment>("lk_privavia_jobtasksegment_createdonbehalfby", null);
			}
			set
			{
				// The property name equals the schema name here, as it does everywhere in this
				// class.
				this.OnPropertyChanging("lk_privavia_jobtasksegment_createdonbehalfby");
				this.SetRelatedEntities<privavia_jobtasksegment>("lk_privavia_jobtasksegment_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_jobtasksegment_createdonbehalfby");
			}
		}
		
		#endregion

		#region 'lk_privavia_jobtasksegment_modifiedby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_jobtasksegment_modifiedby'.<br />
		/// Unique identifier of the user who modified the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_jobtasksegment_modifiedby")]
		public System.Collections.Generic.IEnumerable<privavia_jobtasksegment> lk_privavia_jobtasksegment_modifiedby
		{
			get
			{
				// This key is separate from the delegate-modifier key, though both yield
				// privavia_jobtasksegment.
				return this.GetRelatedEntities<privavia_jobtasksegment>("lk_privavia_jobtasksegment_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_privavia_jobtasksegment_modifiedby");
				this.SetRelatedEntities<privavia_jobtasksegment>("lk_privavia_jobtasksegment_modifiedby", null, value);
				// Raised after the store, so a refresh triggered here sees the new segments.
				this.OnPropertyChanged("lk_privavia_jobtasksegment_modifiedby");
			}
		}
		
		#endregion

		#region 'lk_privavia_jobtasksegment_modifiedonbehalfby' relationship

		/// <summary>
		/// 1:N, 'lk_privavia_jobtasksegment_modifiedonbehalfby'.<br />
		/// Unique identifier of the delegate user who modified the record.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_privavia_jobtasksegment_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<privavia_jobtasksegment> lk_privavia_jobtasksegment_modifiedonbehalfby
		{
			get
			{
				// The final getter uses the same read path, keyed on the delegate-modifier schema
				// name.
				return this.GetRelatedEntities<privavia_jobtasksegment>("lk_privavia_jobtasksegment_modifiedonbehalfby", null);
			}
			set
			{
				// Follows the same bracket as every setter in this class: changing, store,
				// changed, with no comparison against the previous value.
				this.OnPropertyChanging("lk_privavia_jobtasksegment_modifiedonbehalfby");
				this.SetRelatedEntities<privavia_jobtasksegment>("lk_privavia_jobtasksegment_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_privavia_jobtasksegment_modifiedonbehalfby");
			}
		}
		
		#endregion
	}
}
