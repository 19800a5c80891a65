/*
 * Holds a static string-to-string ID map shared by all instances. Construction clears it,
 * FillDictionary creates it empty for subclasses to fill, and lookups read it.
 */
using System.Collections.Generic;

public class SocialIDsCollection
{
	protected static Dictionary<string, string> _externalIDsDictionary;

	public SocialIDsCollection()
	{
		_externalIDsDictionary = null;
	}
	
	virtual public void FillDictionary()
	{
		_externalIDsDictionary = new Dictionary<string, string>();
	}

	public void ClearDictionary()
	{
		_externalIDsDictionary = null;
	}

	public string GetExternalSocialID(string socialID)
	{
		// A key not in the map throws KeyNotFoundException.
		return _externalIDsDictionary[socialID];
	}
}
