/*
 * Binds to a GameObject by adding a UILinker to it and indexing that hierarchy's prefixed
 * children.
 */
using UnityEngine;

public class UIDataSetter
{
	public GameObject goTarget { get; protected set; }

	protected UILinker CompLinker;

	public virtual void LinkToGameObject(GameObject goTarget)
	{
		this.goTarget = goTarget;
		CompLinker = goTarget.AddComponent<UILinker>();
		CompLinker.LinkAllComponent();
	}
}
