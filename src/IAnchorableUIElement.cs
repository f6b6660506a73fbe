/*
 * UI element that anchors under a source or widget, or only reparents.
 */
using UnityEngine;

public interface IAnchorableUIElement
{
    void AnchorThisElementUnder(IAnchorUISource other);
    void AnchorThisElementUnder(UIRect otherWidget);	
    void ReparentOnly(Transform other);               
}
