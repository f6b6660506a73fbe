/*
 * Localised text lookup: get a string by key, substitute one placeholder, switch language, and map
 * language text back to keys.
 */
using System.Collections.Generic;
using Svelto.ECS;
using Svelto.ECS.Hybrid;
using UnityEngine;

public interface IStringTable
{
    Dictionary<string, string> languages { get; }

    string GetString(string key);

    string GetReplaceString(string key, string replaceKey, string replaceValue);
    void SetLanguage(string languageText);

    string GetLanguageKeyFromString(string text);

    string currentLanguageString { get; }
}
