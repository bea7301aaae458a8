/*
 * Holds permission flags and a status for each element, keyed by the element's Guid.
 * ReportGroupRights and ReportRights both keep their id in the shared internal _elementId field
 * and expose it under their own property names. ElementRightsCollection finds entries by that
 * field with linear scans over the untyped CollectionBase list. Add does no duplicate check, so
 * several entries can share one id, and the indexer and Remove handle such duplicates as noted on
 * each.
 */
using System;
using System.Collections;

namespace Velletec.Utils.ReportTool.Model
{
  public class ElementRights
  {
    /// <summary>
    /// Internal so that the collection can match on it directly; ReportGroupID and ReportId both
    /// read and write this one field.
    /// </summary>
    internal Guid _elementId;
    private ElementStatuses _status;
    private bool _canEdit;
    private bool _canDelete;
    private bool _canView;

    internal ElementRights() { }

    #region Properties

    public ElementStatuses Status
    {
      get { return _status; }
      set { _status = value; }
    }

    public bool CanEdit
    {
      get { return _canEdit; }
      set { _canEdit = value; }
    }

    public bool CanDelete
    {
      get { return _canDelete; }
      set { _canDelete = value; }
    }

    public bool CanView
    {
      get { return _canView; }
      set { _canView = value; }
    }

    #endregion Properties
  }

  public class ElementRightsCollection : CollectionBase
  {
    public ElementRightsCollection()
    {
    }

		/// <summary>
		/// The getter scans from the end, so with duplicate ids it returns the most recently added
		/// match, and null when nothing matches. The setter replaces every entry with that id and
		/// does nothing when there is none; it never adds.
		/// </summary>
		public ElementRights this[Guid elementId]
		{
			get
			{
				for (int i = List.Count - 1; i >= 0; i--)
				{
          if (((ElementRights)List[i])._elementId == elementId)
            return ((ElementRights)List[i]);
				}

				return null;
			}
			set
			{
				for (int i = List.Count - 1; i >= 0; i--)
				{
          if (((ElementRights)List[i])._elementId == elementId)
            List[i] = value;
				}
			}
		}

		/// <summary>
		/// Walks backwards so that RemoveAt cannot shift entries still to be visited; every entry
		/// with the id is removed.
		/// </summary>
		internal void Remove(Guid elementId)
		{
			for (int i = List.Count - 1; i >= 0; i--)
			{
        if (((ElementRights)List[i])._elementId == elementId)
					List.RemoveAt(i);
			}
		}

		/// <summary>
		/// Matches on the id only, so a different rights object with the same id still counts as
		/// contained.
		/// </summary>
		internal bool Contains(Guid elementId)
		{
			foreach (ElementRights item in List)
				if (item._elementId == elementId) return true;
      
			return false;
		}

		internal void Clear()
		{
      List.Clear();
		}

    /// <summary>
    /// Appends without looking for an existing entry with the same id.
    /// </summary>
    public void Add(ElementRights value)
		{
			List.Add(value);
		}
  }

	public class ReportGroupRights : ElementRights
  {
    private string _reportGroupName;

    internal ReportGroupRights() { }
    
    public ReportGroupRights(Guid groupId, string reportGroupName, ElementStatuses status)
    {
      _reportGroupName = reportGroupName;
      _elementId = groupId;
      this.Status = status;
    }

    public Guid ReportGroupID
    {
      get { return _elementId; }
      set { _elementId = value; }
    }

    public string ReportGroupName
    {
      get { return _reportGroupName; }
      set { _reportGroupName = value; }
    }
  }
  
  public class ReportRights : ElementRights
  {
    private bool _canPublish;
    private bool _canSubscribe;

    private string _reportName;
    private Guid _ownerId;

    private ElementStates _state;
    /// <summary>
    /// Keeps this W default when the object is built through the internal parameterless
    /// constructor.
    /// </summary>
    private ElementServiceTypes _servicetype = ElementServiceTypes.W;

    internal ReportRights() { }

    public ReportRights(Guid reportId, string reportName, Guid ownerId, ElementStatuses status, ElementStates state, ElementServiceTypes servicetype)
    {
      _reportName = reportName;
      _ownerId = ownerId;
      this.Status = status;
      _state = state;
      _servicetype = servicetype;
      _elementId = reportId;
    }

    public ElementStates State
    {
      get { return _state; }
      set { _state = value; }
    }

    public ElementServiceTypes ServiceType
    {
      get { return _servicetype; }
      set { _servicetype = value; }
    }

    public Guid ReportId
    {
      get { return _elementId; }
      set { _elementId = value; }
    }

    public string ReportName
    {
      get { return _reportName; }
      set { _reportName = value; }
    }

    public Guid OwnerId
    {
      get { return _ownerId; }
      set { _ownerId = value; }
    }

    public bool CanPublish
    {
      get { return _canPublish; }
      set { _canPublish = value; }
    }

    public bool CanSubscribe
    {
      get { return _canSubscribe; }
      set { _canSubscribe = value; }
    }
  }
}
