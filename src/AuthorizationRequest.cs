/*
 * Builds the authorization operation from options injected beforehand, putting each of the three
 * options under its own parameter code.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Start-up authorization request, sent with the three options it is configured by.
/// </summary>
internal sealed class AuthorizationRequest : PhotonRequestBase, ServiceRequestBase4
{
	RequestOptions _options;

	public AuthorizationRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	/// <summary>
	/// Must be called before the request is built, because CreateOperationRequest reads the stored
	/// options.
	/// </summary>
	public void Inject(RequestOptions options)
	{
		_options = options;
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.Authorization;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		// Indexed assignment keeps exactly one value for each of the three codes.
		Dictionary<byte, object> parameters = new Dictionary<byte, object>();
		parameters[(byte)WebServicesParameterCode.FirstOption] = _options.first;
		parameters[(byte)WebServicesParameterCode.SecondOption] = _options.second;
		parameters[(byte)WebServicesParameterCode.ThirdOption] = _options.third;
		return new OperationRequest { Parameters = parameters };
	}
}
