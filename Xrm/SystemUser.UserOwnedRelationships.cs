/*
 * Gives the SystemUser entity one typed collection property per relationship that links a user to
 * other records, each backed by the RelatedEntities collection inherited from Entity. Every
 * property follows one pattern. A RelationshipSchemaName attribute names the relationship, the
 * getter reads the matching entry through GetRelatedEntities, and the setter replaces that entry
 * through SetRelatedEntities between OnPropertyChanging and OnPropertyChanged calls. The
 * properties share no state other than RelatedEntities, whose entries are keyed by schema name
 * together with an entity role. Reading a property sends nothing to the server, so a collection
 * holds records only after something has loaded or assigned them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;

namespace Xrm
{
	public partial class SystemUser : Microsoft.Xrm.Sdk.Entity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// The attribute's schema name, the getter's string and the setter's string must stay
		/// identical. LINQ queries and LoadProperty on an OrganizationServiceContext use the
		/// attribute to map this property to a relationship, while the two strings form the
		/// RelatedEntities key the data is stored under.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_estimatelineitems")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_estimatelineitems> user_privavia_estimatelineitems
		{
			get
			{
				// Looks up the entry keyed by this schema name with no role and returns its
				// entities as privavia_estimatelineitems. If nothing was ever loaded or assigned
				// for that key, the result is null rather than an empty sequence, so callers
				// should check before enumerating.
				return this.GetRelatedEntities<Xrm.privavia_estimatelineitems>("user_privavia_estimatelineitems", null);
			}
			set
			{
				// OnPropertyChanging runs before the entry is replaced and OnPropertyChanged runs
				// after it. A listener that reads the property in the first callback still sees
				// the old records, and in the second it sees the new ones; both callbacks receive
				// the property name.
				this.OnPropertyChanging("user_privavia_estimatelineitems");
				// A null role is enough here because the related type is not SystemUser, so only
				// one side of the relationship can be meant. The self-referencing user_parent_user
				// further down needs an explicit role instead.
				this.SetRelatedEntities<Xrm.privavia_estimatelineitems>("user_privavia_estimatelineitems", null, value);
				this.OnPropertyChanged("user_privavia_estimatelineitems");
			}
		}
		
		/// <summary>
		/// Same pattern as the property above. If the schema string is edited in only one of its
		/// three places, writes and reads use different keys, and assigned records seem to vanish.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_expense")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_expense> user_privavia_expense
		{
			get
			{
				// Example: once context.LoadProperty(user, "user_privavia_expense") has run, this
				// call finds the filled entry and yields those records typed as privavia_expense;
				// before that, it finds no entry.
				return this.GetRelatedEntities<Xrm.privavia_expense>("user_privavia_expense", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_expense");
				this.SetRelatedEntities<Xrm.privavia_expense>("user_privavia_expense", null, value);
				this.OnPropertyChanged("user_privavia_expense");
			}
		}
		
		/// <summary>
		/// The type argument decides the element type callers receive, so it must be the class
		/// generated for the entity on the other side of this relationship.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_expensetype")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_expensetype> user_privavia_expensetype
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_expensetype>("user_privavia_expensetype", null);
			}
			set
			{
				// There is no equality check before the notifications, so assigning the same
				// collection again still fires both callbacks and still replaces the entry.
				this.OnPropertyChanging("user_privavia_expensetype");
				this.SetRelatedEntities<Xrm.privavia_expensetype>("user_privavia_expensetype", null, value);
				this.OnPropertyChanged("user_privavia_expensetype");
			}
		}
		
		/// <summary>
		/// The setter changes only this in-memory entity. Related records reach the server only if
		/// the entity is later sent in a request that carries its related entities, such as a
		/// create.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_invoice")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_invoice> user_privavia_invoice
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_invoice>("user_privavia_invoice", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_invoice");
				this.SetRelatedEntities<Xrm.privavia_invoice>("user_privavia_invoice", null, value);
				this.OnPropertyChanged("user_privavia_invoice");
			}
		}
		
		/// <summary>
		/// Stored under its own schema name, so records assigned here never appear in
		/// user_privavia_invoice and the other way round, even though the names are alike.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_invoicedetail")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_invoicedetail> user_privavia_invoicedetail
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_invoicedetail>("user_privavia_invoicedetail", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_invoicedetail");
				this.SetRelatedEntities<Xrm.privavia_invoicedetail>("user_privavia_invoicedetail", null, value);
				this.OnPropertyChanged("user_privavia_invoicedetail");
			}
		}
		
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_invoiceprinter")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_invoiceprinter> user_privavia_invoiceprinter
		{
			get
			{
				// Nothing is cached in the property itself. Each read asks the base class again,
				// so an assignment or a later load is visible on the next read.
				return this.GetRelatedEntities<Xrm.privavia_invoiceprinter>("user_privavia_invoiceprinter", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_invoiceprinter");
				this.SetRelatedEntities<Xrm.privavia_invoiceprinter>("user_privavia_invoiceprinter", null, value);
				this.OnPropertyChanged("user_privavia_invoiceprinter");
			}
		}
		
		/// <summary>
		/// Like every property here except Referenceduser_parent_user, the attribute carries no
		/// role, which matches the null passed in the getter and setter.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_issue")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_issue> user_privavia_issue
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_issue>("user_privavia_issue", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_issue");
				this.SetRelatedEntities<Xrm.privavia_issue>("user_privavia_issue", null, value);
				this.OnPropertyChanged("user_privavia_issue");
			}
		}
		
		/// <summary>
		/// The schema string is used as it stands in all three places. It must equal the
		/// relationship name the organization knows, or LoadProperty and queries cannot resolve it.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_jobtaskdependencie")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_jobtaskdependencie> user_privavia_jobtaskdependencie
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_jobtaskdependencie>("user_privavia_jobtaskdependencie", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_jobtaskdependencie");
				this.SetRelatedEntities<Xrm.privavia_jobtaskdependencie>("user_privavia_jobtaskdependencie", null, value);
				this.OnPropertyChanged("user_privavia_jobtaskdependencie");
			}
		}
		
		/// <summary>
		/// Another role-free entry. Reading it while nothing is loaded yields null, and LINQ
		/// operators such as Count or Any applied to that result would then throw.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_jobtasksegment")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_jobtasksegment> user_privavia_jobtasksegment
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_jobtasksegment>("user_privavia_jobtasksegment", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_jobtasksegment");
				this.SetRelatedEntities<Xrm.privavia_jobtasksegment>("user_privavia_jobtasksegment", null, value);
				this.OnPropertyChanged("user_privavia_jobtasksegment");
			}
		}
		
		/// <summary>
		/// This template relationship and the template dependency relationship below use different
		/// keys. Loading one does not fill the other, so each needs its own load.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_jobtasktemplate")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_jobtasktemplate> user_privavia_jobtasktemplate
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_jobtasktemplate>("user_privavia_jobtasktemplate", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_jobtasktemplate");
				this.SetRelatedEntities<Xrm.privavia_jobtasktemplate>("user_privavia_jobtasktemplate", null, value);
				this.OnPropertyChanged("user_privavia_jobtasktemplate");
			}
		}
		
		/// <summary>
		/// The setter keeps the notify, replace, notify order. Moving SetRelatedEntities outside
		/// that pair would let listeners either miss the change or see it before it happens.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_jobtasktemplatedependency")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_jobtasktemplatedependency> user_privavia_jobtasktemplatedependency
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_jobtasktemplatedependency>("user_privavia_jobtasktemplatedependency", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_jobtasktemplatedependency");
				this.SetRelatedEntities<Xrm.privavia_jobtasktemplatedependency>("user_privavia_jobtasktemplatedependency", null, value);
				this.OnPropertyChanged("user_privavia_jobtasktemplatedependency");
			}
		}
		
		/// <summary>
		/// Assigning a collection replaces the whole entry rather than adding to it. To append one
		/// milestone, read the current records, combine them with the new one and assign the
		/// result.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_milestone")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_milestone> user_privavia_milestone
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_milestone>("user_privavia_milestone", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_milestone");
				this.SetRelatedEntities<Xrm.privavia_milestone>("user_privavia_milestone", null, value);
				this.OnPropertyChanged("user_privavia_milestone");
			}
		}
		
		/// <summary>
		/// Membership changes only through the setter; the returned IEnumerable offers no way to
		/// add or remove records.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_phase")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_phase> user_privavia_phase
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_phase>("user_privavia_phase", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_phase");
				this.SetRelatedEntities<Xrm.privavia_phase>("user_privavia_phase", null, value);
				this.OnPropertyChanged("user_privavia_phase");
			}
		}
		
		/// <summary>
		/// The getter applies no filter or query of its own. It returns exactly the records that
		/// were loaded or assigned under this key, whatever they are.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_project")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_project> user_privavia_project
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_project>("user_privavia_project", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_project");
				this.SetRelatedEntities<Xrm.privavia_project>("user_privavia_project", null, value);
				this.OnPropertyChanged("user_privavia_project");
			}
		}
		
		/// <summary>
		/// Returns entities as privavia_projecttask using the key built from the schema name and a
		/// null role; the setter below writes to that same key.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_projecttask")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_projecttask> user_privavia_projecttask
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_projecttask>("user_privavia_projecttask", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_projecttask");
				this.SetRelatedEntities<Xrm.privavia_projecttask>("user_privavia_projecttask", null, value);
				this.OnPropertyChanged("user_privavia_projecttask");
			}
		}
		
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_projecttemplate")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_projecttemplate> user_privavia_projecttemplate
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_projecttemplate>("user_privavia_projecttemplate", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_projecttemplate");
				this.SetRelatedEntities<Xrm.privavia_projecttemplate>("user_privavia_projecttemplate", null, value);
				this.OnPropertyChanged("user_privavia_projecttemplate");
			}
		}
		
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_resourcegroup")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_resourcegroup> user_privavia_resourcegroup
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_resourcegroup>("user_privavia_resourcegroup", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_resourcegroup");
				this.SetRelatedEntities<Xrm.privavia_resourcegroup>("user_privavia_resourcegroup", null, value);
				this.OnPropertyChanged("user_privavia_resourcegroup");
			}
		}
		
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_resourceutil")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_resourceutil> user_privavia_resourceutil
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_resourceutil>("user_privavia_resourceutil", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_resourceutil");
				this.SetRelatedEntities<Xrm.privavia_resourceutil>("user_privavia_resourceutil", null, value);
				this.OnPropertyChanged("user_privavia_resourceutil");
			}
		}
		
		/// <summary>
		/// This property and user_privavia_worktypecost have distinct keys, so records assigned to
		/// one are not visible through the other.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_resourceworktypecost")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_resourceworktypecost> user_privavia_resourceworktypecost
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_resourceworktypecost>("user_privavia_resourceworktypecost", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_resourceworktypecost");
				this.SetRelatedEntities<Xrm.privavia_resourceworktypecost>("user_privavia_resourceworktypecost", null, value);
				this.OnPropertyChanged("user_privavia_resourceworktypecost");
			}
		}
		
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_timeandbillingsettings")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_timeandbillingsettings> user_privavia_timeandbillingsettings
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timeandbillingsettings>("user_privavia_timeandbillingsettings", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_timeandbillingsettings");
				this.SetRelatedEntities<Xrm.privavia_timeandbillingsettings>("user_privavia_timeandbillingsettings", null, value);
				this.OnPropertyChanged("user_privavia_timeandbillingsettings");
			}
		}
		
		/// <summary>
		/// The getter does not check whether this user has an id. On a SystemUser built purely in
		/// memory, it simply returns whatever was assigned under the key.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_timeposting")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_timeposting> user_privavia_timeposting
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timeposting>("user_privavia_timeposting", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_timeposting");
				this.SetRelatedEntities<Xrm.privavia_timeposting>("user_privavia_timeposting", null, value);
				this.OnPropertyChanged("user_privavia_timeposting");
			}
		}
		
		/// <summary>
		/// The setter adds no checks of its own before passing the sequence on, so any validation
		/// is left to SetRelatedEntities.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_timesheet")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_timesheet> user_privavia_timesheet
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timesheet>("user_privavia_timesheet", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_timesheet");
				this.SetRelatedEntities<Xrm.privavia_timesheet>("user_privavia_timesheet", null, value);
				this.OnPropertyChanged("user_privavia_timesheet");
			}
		}
		
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_timesheettemplate")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_timesheettemplate> user_privavia_timesheettemplate
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timesheettemplate>("user_privavia_timesheettemplate", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_timesheettemplate");
				this.SetRelatedEntities<Xrm.privavia_timesheettemplate>("user_privavia_timesheettemplate", null, value);
				this.OnPropertyChanged("user_privavia_timesheettemplate");
			}
		}
		
		/// <summary>
		/// The line-item entry is kept apart from user_privavia_timesheettemplate, so filling the
		/// template collection does not populate this one.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_timesheettemplatelineitems")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_timesheettemplatelineitems> user_privavia_timesheettemplatelineitems
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_timesheettemplatelineitems>("user_privavia_timesheettemplatelineitems", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_timesheettemplatelineitems");
				this.SetRelatedEntities<Xrm.privavia_timesheettemplatelineitems>("user_privavia_timesheettemplatelineitems", null, value);
				this.OnPropertyChanged("user_privavia_timesheettemplatelineitems");
			}
		}
		
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_worktype")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_worktype> user_privavia_worktype
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_worktype>("user_privavia_worktype", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_worktype");
				this.SetRelatedEntities<Xrm.privavia_worktype>("user_privavia_worktype", null, value);
				this.OnPropertyChanged("user_privavia_worktype");
			}
		}
		
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_privavia_worktypecost")]
		public System.Collections.Generic.IEnumerable<Xrm.privavia_worktypecost> user_privavia_worktypecost
		{
			get
			{
				return this.GetRelatedEntities<Xrm.privavia_worktypecost>("user_privavia_worktypecost", null);
			}
			set
			{
				this.OnPropertyChanging("user_privavia_worktypecost");
				this.SetRelatedEntities<Xrm.privavia_worktypecost>("user_privavia_worktypecost", null, value);
				this.OnPropertyChanged("user_privavia_worktypecost");
			}
		}
		
		/// <summary>
		/// The properties from here on relate users to standard entity classes rather than
		/// privavia_ ones, yet they follow the identical get, notify, set pattern.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_opportunityclose")]
		public System.Collections.Generic.IEnumerable<Xrm.OpportunityClose> user_opportunityclose
		{
			get
			{
				return this.GetRelatedEntities<Xrm.OpportunityClose>("user_opportunityclose", null);
			}
			set
			{
				this.OnPropertyChanging("user_opportunityclose");
				this.SetRelatedEntities<Xrm.OpportunityClose>("user_opportunityclose", null, value);
				this.OnPropertyChanged("user_opportunityclose");
			}
		}
		
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_orderclose")]
		public System.Collections.Generic.IEnumerable<Xrm.OrderClose> user_orderclose
		{
			get
			{
				return this.GetRelatedEntities<Xrm.OrderClose>("user_orderclose", null);
			}
			set
			{
				this.OnPropertyChanging("user_orderclose");
				this.SetRelatedEntities<Xrm.OrderClose>("user_orderclose", null, value);
				this.OnPropertyChanged("user_orderclose");
			}
		}
		
		/// <summary>
		/// The schema name includes owner, but the key is still just this string with a null role;
		/// no ownership logic runs in the property.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_owner_postfollows")]
		public System.Collections.Generic.IEnumerable<Xrm.PostFollow> user_owner_postfollows
		{
			get
			{
				return this.GetRelatedEntities<Xrm.PostFollow>("user_owner_postfollows", null);
			}
			set
			{
				this.OnPropertyChanging("user_owner_postfollows");
				this.SetRelatedEntities<Xrm.PostFollow>("user_owner_postfollows", null, value);
				this.OnPropertyChanged("user_owner_postfollows");
			}
		}
		
		/// <summary>
		/// This relationship links SystemUser to itself, so EntityRole.Referenced selects the side
		/// where this user is the referenced record. The collection therefore holds users that
		/// point at this user through user_parent_user, not this user's own parent. Both the getter
		/// and the setter must use the same role as the attribute.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_parent_user", Microsoft.Xrm.Sdk.EntityRole.Referenced)]
		public System.Collections.Generic.IEnumerable<Xrm.SystemUser> Referenceduser_parent_user
		{
			get
			{
				// If null were passed here instead of Referenced, the key would differ from the
				// one written under the Referenced role, and the getter would not see those
				// records.
				return this.GetRelatedEntities<Xrm.SystemUser>("user_parent_user", Microsoft.Xrm.Sdk.EntityRole.Referenced);
			}
			set
			{
				// Notifications use the property name Referenceduser_parent_user, while the data
				// key uses user_parent_user. Bindings listen for the former, so the two strings
				// must not be swapped.
				this.OnPropertyChanging("Referenceduser_parent_user");
				this.SetRelatedEntities<Xrm.SystemUser>("user_parent_user", Microsoft.Xrm.Sdk.EntityRole.Referenced, value);
				this.OnPropertyChanged("Referenceduser_parent_user");
			}
		}
		
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_phonecall")]
		public System.Collections.Generic.IEnumerable<Xrm.PhoneCall> user_phonecall
		{
			get
			{
				return this.GetRelatedEntities<Xrm.PhoneCall>("user_phonecall", null);
			}
			set
			{
				this.OnPropertyChanging("user_phonecall");
				this.SetRelatedEntities<Xrm.PhoneCall>("user_phonecall", null, value);
				this.OnPropertyChanged("user_phonecall");
			}
		}
		
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_quoteclose")]
		public System.Collections.Generic.IEnumerable<Xrm.QuoteClose> user_quoteclose
		{
			get
			{
				return this.GetRelatedEntities<Xrm.QuoteClose>("user_quoteclose", null);
			}
			set
			{
				this.OnPropertyChanging("user_quoteclose");
				this.SetRelatedEntities<Xrm.QuoteClose>("user_quoteclose", null, value);
				this.OnPropertyChanged("user_quoteclose");
			}
		}
		
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_recurringappointmentmaster")]
		public System.Collections.Generic.IEnumerable<Xrm.RecurringAppointmentMaster> user_recurringappointmentmaster
		{
			get
			{
				return this.GetRelatedEntities<Xrm.RecurringAppointmentMaster>("user_recurringappointmentmaster", null);
			}
			set
			{
				this.OnPropertyChanging("user_recurringappointmentmaster");
				this.SetRelatedEntities<Xrm.RecurringAppointmentMaster>("user_recurringappointmentmaster", null, value);
				this.OnPropertyChanged("user_recurringappointmentmaster");
			}
		}
		
		/// <summary>
		/// Only the element type is fixed here. Nothing in this property limits the entry to a
		/// single settings record, so code that expects one record should pick it explicitly.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_settings")]
		public System.Collections.Generic.IEnumerable<Xrm.UserSettings> user_settings
		{
			get
			{
				return this.GetRelatedEntities<Xrm.UserSettings>("user_settings", null);
			}
			set
			{
				this.OnPropertyChanging("user_settings");
				this.SetRelatedEntities<Xrm.UserSettings>("user_settings", null, value);
				this.OnPropertyChanged("user_settings");
			}
		}
		
		/// <summary>
		/// Document locations and the SharePoint sites below use separate keys, so loading one does
		/// not load the other.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_sharepointdocumentlocation")]
		public System.Collections.Generic.IEnumerable<Xrm.SharePointDocumentLocation> user_sharepointdocumentlocation
		{
			get
			{
				return this.GetRelatedEntities<Xrm.SharePointDocumentLocation>("user_sharepointdocumentlocation", null);
			}
			set
			{
				this.OnPropertyChanging("user_sharepointdocumentlocation");
				this.SetRelatedEntities<Xrm.SharePointDocumentLocation>("user_sharepointdocumentlocation", null, value);
				this.OnPropertyChanged("user_sharepointdocumentlocation");
			}
		}
		
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_sharepointsite")]
		public System.Collections.Generic.IEnumerable<Xrm.SharePointSite> user_sharepointsite
		{
			get
			{
				return this.GetRelatedEntities<Xrm.SharePointSite>("user_sharepointsite", null);
			}
			set
			{
				this.OnPropertyChanging("user_sharepointsite");
				this.SetRelatedEntities<Xrm.SharePointSite>("user_sharepointsite", null, value);
				this.OnPropertyChanged("user_sharepointsite");
			}
		}
		
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_task")]
		public System.Collections.Generic.IEnumerable<Xrm.Task> user_task
		{
			get
			{
				return this.GetRelatedEntities<Xrm.Task>("user_task", null);
			}
			set
			{
				this.OnPropertyChanging("user_task");
				this.SetRelatedEntities<Xrm.Task>("user_task", null, value);
				this.OnPropertyChanged("user_task");
			}
		}
		
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_userform")]
		public System.Collections.Generic.IEnumerable<Xrm.UserForm> user_userform
		{
			get
			{
				return this.GetRelatedEntities<Xrm.UserForm>("user_userform", null);
			}
			set
			{
				this.OnPropertyChanging("user_userform");
				this.SetRelatedEntities<Xrm.UserForm>("user_userform", null, value);
				this.OnPropertyChanged("user_userform");
			}
		}
		
		/// <summary>
		/// Saved queries and the visualizations below are separate relationships with separate
		/// keys; each must be loaded or assigned on its own.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_userquery")]
		public System.Collections.Generic.IEnumerable<Xrm.UserQuery> user_userquery
		{
			get
			{
				return this.GetRelatedEntities<Xrm.UserQuery>("user_userquery", null);
			}
			set
			{
				this.OnPropertyChanging("user_userquery");
				this.SetRelatedEntities<Xrm.UserQuery>("user_userquery", null, value);
				this.OnPropertyChanged("user_userquery");
			}
		}
		
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("user_userqueryvisualizations")]
		public System.Collections.Generic.IEnumerable<Xrm.UserQueryVisualization> user_userqueryvisualizations
		{
			get
			{
				return this.GetRelatedEntities<Xrm.UserQueryVisualization>("user_userqueryvisualizations", null);
			}
			set
			{
				this.OnPropertyChanging("user_userqueryvisualizations");
				this.SetRelatedEntities<Xrm.UserQueryVisualization>("user_userqueryvisualizations", null, value);
				this.OnPropertyChanged("user_userqueryvisualizations");
			}
		}
		
		/// <summary>
		/// The first of two properties typed as UserEntityInstanceData; this one reads and writes
		/// the userentityinstancedata_owning_user key.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_owning_user")]
		public System.Collections.Generic.IEnumerable<Xrm.UserEntityInstanceData> userentityinstancedata_owning_user
		{
			get
			{
				return this.GetRelatedEntities<Xrm.UserEntityInstanceData>("userentityinstancedata_owning_user", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_owning_user");
				this.SetRelatedEntities<Xrm.UserEntityInstanceData>("userentityinstancedata_owning_user", null, value);
				this.OnPropertyChanged("userentityinstancedata_owning_user");
			}
		}
		
		/// <summary>
		/// Shares its element type with the property above but uses a different schema name, so the
		/// two collections are stored under separate keys and can hold different records.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityinstancedata_systemuser")]
		public System.Collections.Generic.IEnumerable<Xrm.UserEntityInstanceData> userentityinstancedata_systemuser
		{
			get
			{
				return this.GetRelatedEntities<Xrm.UserEntityInstanceData>("userentityinstancedata_systemuser", null);
			}
			set
			{
				this.OnPropertyChanging("userentityinstancedata_systemuser");
				this.SetRelatedEntities<Xrm.UserEntityInstanceData>("userentityinstancedata_systemuser", null, value);
				this.OnPropertyChanged("userentityinstancedata_systemuser");
			}
		}
		
		/// <summary>
		/// Same role-free pattern, keyed by userentityuisettings_owning_user; the getter returns
		/// null until something fills that entry.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("userentityuisettings_owning_user")]
		public System.Collections.Generic.IEnumerable<Xrm.UserEntityUISettings> userentityuisettings_owning_user
		{
			get
			{
				return this.GetRelatedEntities<Xrm.UserEntityUISettings>("userentityuisettings_owning_user", null);
			}
			set
			{
				this.OnPropertyChanging("userentityuisettings_owning_user");
				this.SetRelatedEntities<Xrm.UserEntityUISettings>("userentityuisettings_owning_user", null, value);
				this.OnPropertyChanged("userentityuisettings_owning_user");
			}
		}
		
		/// <summary>
		/// The attribute, the key and the notifications all use webresource_createdby. The
		/// collection holds whatever was loaded or assigned under that key, and renaming any of the
		/// three strings alone breaks the mapping.
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("webresource_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.WebResource> webresource_createdby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.WebResource>("webresource_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("webresource_createdby");
				this.SetRelatedEntities<Xrm.WebResource>("webresource_createdby", null, value);
				this.OnPropertyChanged("webresource_createdby");
			}
		}
	}
}
