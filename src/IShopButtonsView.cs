/*
 * Root, buy and go-back button GameObjects, with DispatchOnChange bool dispatchers for the buy and
 * go-back buttons.
 */
using Svelto.ECS;
using UnityEngine;

interface IShopButtonsView
{
    GameObject GetRootObject();
    GameObject GetBuyButtonObject();
    GameObject GetGoBackButtonObject();
    DispatchOnChange<bool> GetBuyButtonDispatcher();
    DispatchOnChange<bool> GetGoBackButtonDispatcher();
}
