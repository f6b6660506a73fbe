/*
 * Logs each requested sprite name, then assigns it to the UISprite cached from the same GameObject
 * in Awake, writing only when the name actually changes.
 */
using UnityEngine;
namespace EnginesGUI
{
    public class RetargetableSpriteComponentImplementor : MonoBehaviour,
        IStringRetargetable
    {
        UISprite _sprite;

        public void Awake()
        {
            _sprite = GetComponent<UISprite>();
        }

        public void Retarget(string spriteName)
        {
            Utility.Console.Log("spriteName="+spriteName);
            if (_sprite.spriteName != spriteName)
            {
                _sprite.spriteName = spriteName;
            }
        }
    }
}
