/*
 * Caches the RectTransform on first access; Title is an overridable stub whose getter returns
 * empty and whose setter discards values.
 */
using UnityEngine;

public class ViewController : AbstractGlobalInstance<ViewController> {	
	private RectTransform cachedRectTransform;
	public RectTransform CachedRectTransform {
		get {
			if (cachedRectTransform == null) {
				cachedRectTransform = GetComponent<RectTransform>();
			}
			return cachedRectTransform;
		}
	}

	public virtual string Title {
		set {
		}

		get {
			return string.Empty;
		}
	}
}
