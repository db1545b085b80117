using UnityEngine;

/// <summary>
/// One row of a ScrollContent list. Its named children are linked on Awake (see UILinker);
/// itemID holds the key of the data shown (mail UID, mission ID, account UID, ...).
/// </summary>
public class ScrollListItem : UILinker
{
	public long itemID { get; protected set; }

	void Awake()
	{
		Init();
	}

	protected virtual void Init()
	{
		LinkAllComponent();
	}

	/// <summary>
	/// Called through the list's clear event before a row is reused or hidden.
	/// </summary>
	public virtual void Clear()
	{
	}
}
