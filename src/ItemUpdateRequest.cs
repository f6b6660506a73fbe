/*
 * Builds a Photon operation with code 7 that sends one item's type id, visibility, quantity, item
 * id and slot name. Inject copies these values in and must run before the request is built.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Svelto.ServiceLayer;

internal sealed class ItemUpdateRequest : CommandRequestBase, IItemUpdateRequest, IServiceRequest<ItemUpdateDependency>
{
	private ItemDescriptor _item;

	private bool _isVisible;

	private int _quantity;

	private string _slotName;

	public ItemUpdateRequest() : base(StringLookup.Get(115383550), StringLookup.Get(115383354), 0)
	{
	}

	protected override byte OperationCode
	{
		get
		{
			return 7;
		}
	}

	public void Inject(ItemUpdateDependency dependency)
	{
		_item = dependency.item;
		// The dependency carries isHidden, so the value sent is its inverse: a hidden item goes
		// out as false.
		_isVisible = !dependency.isHidden;
		_quantity = dependency.quantity;
		_slotName = dependency.slotName;
	}

	protected override OperationRequest BuildRequest()
	{
		OperationRequest request = new OperationRequest();
		request.OperationCode = OperationCode;
		Dictionary<byte, object> parameters = new Dictionary<byte, object>();
		parameters.Add(9, _item.typeId);
		parameters.Add(10, _isVisible);
		parameters.Add(11, _quantity);
		parameters.Add(2, _item.itemId);
		parameters.Add(7, _slotName);
		request.Parameters = parameters;
		return request;
	}
}
