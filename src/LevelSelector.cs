/*
 * Remembers the chosen level name and activates the matching root object under the scene's
 * LevelSelectionServerBehaviour.
 */
using SocialServiceLayer;
using UnityEngine;
using Utility;
using Object = UnityEngine.Object;

sealed class LevelSelector
{
    string _currentLevel = string.Empty;
   
    public string GetCurrentLevel()
    {
        return _currentLevel.Length > 0
            ? _currentLevel
            : string.Empty;
    }
    
    public void SelectLevel(string value)
    {
        Console.Log("Setting level: " + value);
        LevelSelectionServerBehaviour levelSelection = Object.FindObjectOfType<LevelSelectionServerBehaviour>();
        // The name is stored before the search, so it stays recorded even when no root matches and
        // the method throws. Only the first matching root is activated; the other roots are left
        // as they are.
        this._currentLevel = value;
        for (int i = 0; i < levelSelection.levelRoots.Length; i++)
        {
            if (levelSelection.levelRoots[i].name == value)
            {
                levelSelection.levelRoots[i].SetActive(true);
                return;
            }
        }

        throw new System.Exception("Failed to load the wanted level: " + value);
    }
}
