using ExitGames.Client.Photon;

/// <summary>
/// Fetches the team colour palette: the packed colour groups and the id of each group.
/// </summary>
internal sealed class ColorPaletteRequest : RequestBase<ColorPalette>, IColorPaletteRequest
{
	public ColorPaletteRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.ColorPalette;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override ColorPalette ProcessResponse(OperationResponse response)
	{
		byte[] data = (byte[])response.Parameters[(byte)WebServicesParameterCode.PaletteData];
		byte[] ids = (byte[])response.Parameters[(byte)WebServicesParameterCode.PaletteIds];
		return new ColorPalette(data, ids);
	}
}
