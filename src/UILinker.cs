/*
 * Indexes a UI hierarchy by name prefix so code can reach widgets by name. LinkAllComponent walks
 * the tree once and files each node into a table chosen by its first character, keyed by the rest
 * of the name. Getters look names up, and when a name is missing they log an error and return
 * null. Switch and Toggle methods change the active state of linked objects, and the Set methods
 * hand their work to Helper_Linker.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using common;
using UnityEngine;
using UnityEngine.UI;

public class UILinker : MonoBehaviour
{
	protected Dictionary<string, Text> AllLinkedTexts = new Dictionary<string, Text>();

	protected Dictionary<string, Image> AllLinkedImages = new Dictionary<string, Image>();

	protected Dictionary<string, GameObject> AllLinkedSwitchGameObject = new Dictionary<string, GameObject>();

	protected Dictionary<string, UIComponent_MoneyText> AllLinkedMoneyText = new Dictionary<string, UIComponent_MoneyText>();

	protected Dictionary<string, List<Transform>> AllLinkedToggleObjects = new Dictionary<string, List<Transform>>();

	/// <summary>
	/// Set after the first walk; later LinkAllComponent calls do nothing, so children added
	/// afterwards are never linked.
	/// </summary>
	private bool DoneLink;

	public Text GetLinked_Text(string Name)
	{
		if (AllLinkedTexts.ContainsKey(Name))
		{
			return AllLinkedTexts[Name];
		}
		log.error("Fail!!! GetLinked_Text() Name : {0}", Name);
		return null;
	}

	public Image GetLinked_Image(string Name)
	{
		if (AllLinkedImages.ContainsKey(Name))
		{
			return AllLinkedImages[Name];
		}
		log.error("Fail!!! GetLinked_Image() Name : {0}", Name);
		return null;
	}

	public GameObject GetLinkedSwitchObject(string Name)
	{
		if (AllLinkedSwitchGameObject.ContainsKey(Name))
		{
			return AllLinkedSwitchGameObject[Name];
		}
		log.error("Fail!!! GetLinked_SwitchObject() Name : {0}", Name);
		return null;
	}

	public void SwitchGameObject(string Name, bool bON)
	{
		if (AllLinkedSwitchGameObject.ContainsKey(Name))
		{
			AllLinkedSwitchGameObject[Name].SetActive(bON);
		}
	}

	public bool CheckSwitchObject(string Name)
	{
		if (AllLinkedSwitchGameObject.ContainsKey(Name))
		{
			// Uses activeInHierarchy, so an active object under an inactive parent reports false.
			return AllLinkedSwitchGameObject[Name].activeInHierarchy;
		}
		return false;
	}

	public UIComponent_MoneyText GetLinked_MoneyText(string Name)
	{
		if (AllLinkedMoneyText.ContainsKey(Name))
		{
			return AllLinkedMoneyText[Name];
		}
		log.error("Fail!!! GetLinked_MoneyText() Name : {0}", Name);
		return null;
	}

	public void ToggleLinkedObject(string name, string tag)
	{
		// Rebuilds the full child name. For name Tab and tag On, only a child named *Tab_{On} is
		// activated and every other member of the Tab group is deactivated. An unknown group
		// changes nothing.
		string text = "*" + name + "_{" + tag + "}";
		if (!AllLinkedToggleObjects.ContainsKey(name))
		{
			return;
		}
		List<Transform> list = AllLinkedToggleObjects[name];
		for (int i = 0; i < list.Count; i++)
		{
			bool active = list[i].name == text;
			list[i].gameObject.SetActive(active);
		}
	}

	public bool CheckToggleObject(string name, string tag)
	{
		string text = "*" + name + "_{" + tag + "}";
		if (AllLinkedToggleObjects.ContainsKey(name))
		{
			List<Transform> list = AllLinkedToggleObjects[name];
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i].name == text)
				{
					return list[i].gameObject.activeInHierarchy;
				}
			}
		}
		return false;
	}

	public void LinkAllComponent()
	{
		if (!DoneLink)
		{
			LinkAllComponetRecursively(base.transform);
			DoneLink = true;
		}
	}

	private void LinkAllComponetRecursively(Transform tr)
	{
		// A name starting with ~ skips the node and its whole subtree.
		if (!tr.name.StartsWith("~"))
		{
			LinkComponent(tr);
			foreach (Transform child in tr)
			{
				LinkAllComponetRecursively(child);
			}
		}
	}

	protected void LinkComponent(Transform tr)
	{
		// Prefixes: # Text, @ Image, ^ any GameObject, $ UIComponent_MoneyText, * toggle group.
		// Nodes lacking the matching component are skipped, and names with no prefix are ignored.
		string text = tr.name;
		if (text.StartsWith("#"))
		{
			Text component = tr.GetComponent<Text>();
			if (component != null)
			{
				// On a duplicate name the first node keeps the key and later ones are only logged;
				// the same rule holds for each table.
				if (!AllLinkedTexts.ContainsKey(text.Substring(1)))
				{
					AllLinkedTexts.Add(text.Substring(1), component);
				}
				else
				{
					log.error("LinkComponent() : duplicated Name = {0}", text.Substring(1));
				}
			}
		}
		else if (text.StartsWith("@"))
		{
			Image image = tr.GetComponent<Image>();
			if (image != null)
			{
				if (!AllLinkedImages.ContainsKey(text.Substring(1)))
				{
					AllLinkedImages.Add(text.Substring(1), image);
				}
				else
				{
					log.error("LinkComponent() : duplicated Name = {0}", text.Substring(1));
				}
			}
		}
		else if (text.StartsWith("^"))
		{
			GameObject gameObject = tr.gameObject;
			if (gameObject != null)
			{
				if (!AllLinkedSwitchGameObject.ContainsKey(text.Substring(1)))
				{
					AllLinkedSwitchGameObject.Add(text.Substring(1), gameObject);
				}
				else
				{
					log.error("LinkComponent() : duplicated Name = {0}", text.Substring(1));
				}
			}
		}
		else if (text.StartsWith("$"))
		{
			UIComponent_MoneyText moneyText = tr.GetComponent<UIComponent_MoneyText>();
			if (moneyText != null)
			{
				// Each linked money text starts at zero, even a duplicate that is not stored.
				moneyText.SetMoney(0L);
				if (!AllLinkedMoneyText.ContainsKey(text.Substring(1)))
				{
					AllLinkedMoneyText.Add(text.Substring(1), moneyText);
				}
				else
				{
					log.error("LinkComponent() : duplicated Name = {0}", text.Substring(1));
				}
			}
		}
		else if (text.StartsWith("*"))
		{
			string Main = string.Empty;
			string Tag = string.Empty;
			// Toggle members are not checked for duplicates; every node with the same main name
			// joins one list.
			SplitToggleObjectName(text.Substring(1), ref Main, ref Tag);
			if (!AllLinkedToggleObjects.ContainsKey(Main))
			{
				AllLinkedToggleObjects.Add(Main, new List<Transform>());
			}
			AllLinkedToggleObjects[Main].Add(tr);
		}
	}

	/// <summary>
	/// Takes the main name from the first regex group and the tag from the second. When the name
	/// does not match, Main and Tag keep the values passed in, which LinkComponent sets to empty,
	/// so such nodes share the empty-named group.
	/// </summary>
	private void SplitToggleObjectName(string Name, ref string Main, ref string Tag)
	{
		string pattern = "(\\w+)_\\{([\\w-\\+]+)\\}";
		Regex regex = new Regex(pattern);
		Match match = regex.Match(Name);
		if (match.Success)
		{
			GroupCollection groups = match.Groups;
			Main = groups[1].Value;
			Tag = groups[2].Value;
		}
	}

	public void SetText(string _name, string _value)
	{
		Helper_Linker.SetText(this, _name, _value);
	}

	public void SetSprite(string _name, Sprite _sprite)
	{
		Helper_Linker.SetSprite(this, _name, _sprite);
	}

	public void SetMoney(string _name, long _money)
	{
		Helper_Linker.SetMoney(this, _name, _money);
	}

	public Image GetImage(string _name)
	{
		return Helper_Linker.GetImage(this, _name);
	}
}
