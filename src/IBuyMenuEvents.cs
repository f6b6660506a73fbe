/*
 * Exposes DispatchOnChange bool events for the buy and go-back buttons.
 */
using Svelto.ECS;

interface IBuyMenuEvents
{

	DispatchOnChange<bool> buyButtonPressed {get;}

    DispatchOnChange<bool> goBackButtonPressed {get;}

}
