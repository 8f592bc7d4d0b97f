/*
 * Opens a link stored as text when on_release is called. Only values that start with a "(url)" or
 * "(URL)" prefix are acted on; the text after the prefix is passed to Bonjour.open_url.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class System_Notice_Link : MonoBehaviour
{
	private String LinkValue; //context

	public System_Notice_Link ()
	{
		LinkValue = String.Empty;
	}

	/** 设置LINK的地址 */
	public virtual void set_link (String _v)
	{
		LinkValue = _v;
	}

	/** 打开LINK的地址 */
	public virtual void on_release ()
	{
		// The length must be above 5 so something follows the five-character prefix. For example,
		// "(url)abc" opens "abc", while "(url)" alone or any unprefixed text does nothing.
		if (LinkValue.Length > 5) {
			string fvar_var = LinkValue.Substring (0, 5);
			switch (fvar_var) {
			case "(url)":
			case "(URL)":
				{
					open_url (LinkValue.Substring (5));
					break;
				}

			}
		}
	}

	private void open_url (String _url)
	{
		Bonjour.open_url (_url);
	}

	public virtual void Main ()
	{
	}
}
