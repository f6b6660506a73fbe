/*
 * Parses a server reply about a clan into item definitions, clan info and a float, and stores them
 * in ClientCache. It also keeps per-size item stats read from string-keyed dictionaries and picks
 * a cost tier by upper bound. ClanInfoRequest2 gets the clan name through Inject, sends it as
 * parameter 31 under operation code 36, and rebuilds the caches from the reply in ProcessResponse.
 * ItemSizeTable reads its base weight in the constructor and one ItemSizeStats per size through
 * ApplyItemSize, failing on any missing key. ThresholdSelector scans tiers in list order, while
 * ControlView2 and ItemSizeStats only hold values.
 */
using ExitGames.Client.Photon;
using SocialServiceLayer;
using Svelto.ECS;
using Svelto.ServiceLayer;
using System;
using System.Collections.Generic;

/// <summary>
/// Request whose reply replaces client-wide caches as a side effect, so a completed call changes
/// ClientCache for every reader, not only for the caller of this request.
/// </summary>
internal sealed class ClanInfoRequest2 : RequestBase<ClanUpdateResult>, IClanInfoByNameRequest, IServiceRequest<string>, IAnswerOnComplete<ClanUpdateResult>, IServiceRequest, ClanFinalizeRequest
{
  /// <summary>
  /// Set by Inject; CreateOperationRequest sends whatever value it holds at that moment, null if
  /// Inject was never called.
  /// </summary>
  private string _clanName;
  /// <summary>
  /// Only stored and returned through GetIsShared and SetIsShared; nothing in this class reads it
  /// when building or parsing the request.
  /// </summary>
  private bool _isShared;

  public ClanInfoRequest2() : base(StringLookup.iiz(115530013), StringLookup.iiz(115530041), 0)
  {
  }

  protected override byte GetOperationCode()
  {
    return 36;
  }

  protected override OperationRequest CreateOperationRequest()
  {
    Dictionary<byte, object> dictionary = new Dictionary<byte, object>(1);
    dictionary.Add((byte) 31, (object) this._clanName);
    Dictionary<byte, object> parameters = dictionary;
    return new OperationRequest()
    {
      OperationCode = this.GetOperationCode(),
      Parameters = parameters
    };
  }

  protected override ClanUpdateResult ProcessResponse(OperationResponse response)
  {
    // Any missing key or wrongly typed parameter in the reply throws inside the try, is logged
    // with its message and rethrown wrapped, with the original as inner exception.
    try
    {
      // All items are parsed before any cache is written, so a bad item entry leaves ClientCache
      // as it was.
      Hashtable[] hashtableArray = (Hashtable[]) response.Parameters[(byte) 36];
      ItemDefinition[] items = new ItemDefinition[hashtableArray.Length];
      for (int index = 0; index < hashtableArray.Length; ++index)
      {
        Hashtable itemData = hashtableArray[index];
        items[index] = ItemDefinition.FromData(itemData);
      }
      float num = (float) response.Parameters[(byte) 51];
      string clanName = (string) response.Parameters[(byte) 31];
      string clanDescription = (string) response.Parameters[(byte) 32];
      ClanType clanType = (ClanType) response.Parameters[(byte) 34];
      ClanInfo clanInfo = new ClanInfo(clanName, clanDescription, clanType, items.Length);
      // The dictionary is replaced rather than cleared; a name repeated in the reply makes Add
      // throw, which the catch below wraps.
      ClientCache.ItemsByName = new Dictionary<string, ItemDefinition>();
      for (int index = 0; index < items.Length; ++index)
      {
        ItemDefinition item = items[index];
        ClientCache.ItemsByName.Add(item.Name, item);
      }
      ClientCache.cachedValue = new float?(num);
      ClientCache.ClanCache.Set(clanInfo);
      // Reset to a new empty dictionary on every successful reply, so entries stored there before
      // it are dropped.
      ClientCache.ItemsByKey = new Dictionary<string, HeaderDto>();
      return new ClanUpdateResult(clanInfo, items, num);
    }
    catch (Exception ex)
    {
      Utility.Console.LogError(StringLookup.iiz(115530068) + ex.Message);
      throw new Exception(StringLookup.iiz(115529871), ex);
    }
  }

  public void Inject(string clanName)
  {
    this._clanName = clanName;
  }

  public bool GetIsShared()
  {
    return this._isShared;
  }

  public void SetIsShared(bool isShared)
  {
    this._isShared = isShared;
  }
}

/// <summary>
/// Holds one stats record per item size, keyed by the enum's integer value; sizes never applied
/// have no entry.
/// </summary>
internal sealed class ItemSizeTable : IItemSizeSink
{
  private float _baseWeight;
  private Dictionary<int, ItemSizeTable.ItemSizeStats> _statsBySize = new Dictionary<int, ItemSizeTable.ItemSizeStats>();

  /// <summary>
  /// Throws during construction if the base weight key is absent, so a built table always holds a
  /// base weight.
  /// </summary>
  public ItemSizeTable(Dictionary<string, object> values) {
      this.SetBaseWeight(this.ReadValue(values, StringLookup.iiz(115455208)));
    }

  public float GetBaseWeight()
  {
    return this._baseWeight;
  }

  private void SetBaseWeight(float baseWeight)
  {
    this._baseWeight = baseWeight;
  }

  /// <summary>
  /// If any of the ten keys is missing, ReadValue throws before the store below and the size keeps
  /// its earlier stats, if any. A second call for the same size replaces the stored record.
  /// </summary>
  public void ApplyItemSize(ItemSize itemSize, Dictionary<string, object> values)
  {
    ItemSizeTable.ItemSizeStats stats = new ItemSizeTable.ItemSizeStats();
    stats.SetRecoil(this.ReadValue(values, StringLookup.iiz(115455226)));
    stats.SetSpread(this.ReadValue(values, StringLookup.iiz(115455000)));
    stats.SetRange(this.ReadValue(values, StringLookup.iiz(115455038)));
    stats.SetDamage(this.ReadValue(values, StringLookup.iiz(115455068)));
    stats.SetPenetration(this.ReadValue(values, StringLookup.iiz(115455074)));
    stats.SetWeight(this.ReadValue(values, StringLookup.iiz(115454854)));
    stats.SetReload(this.ReadValue(values, StringLookup.iiz(115454890)));
    stats.SetZoom(this.ReadValue(values, StringLookup.iiz(115454922)));
    stats.SetStability(this.ReadValue(values, StringLookup.iiz(115454954)));
    stats.SetMobility(this.ReadValue(values, StringLookup.iiz(115454735)));
    this._statsBySize[(int) itemSize] = stats;
  }

  /// <summary>
  /// Throws KeyNotFoundException for a size that ApplyItemSize has not stored.
  /// </summary>
  public ItemSizeTable.ItemSizeStats GetItemSize(ItemSize itemSize)
  {
    return this._statsBySize[(int) itemSize];
  }

  private float ReadValue(Dictionary<string, object> values, string key)
  {
    if (values.ContainsKey(key))
      return (float) Convert.ToDouble(values[key]);
    throw new Exception(StringLookup.iiz(115454764) + key);
  }

  /// <summary>
  /// Plain holder for ten float stats; each has a getter and a setter with no checks.
  /// </summary>
  internal sealed class ItemSizeStats
  {
    private float _recoil;
    private float _spread;
    private float _range;
    private float _damage;
    private float _penetration;
    private float _weight;
    private float _reload;
    private float _zoom;
    private float _stability;
    private float _mobility;

    public float GetRecoil()
    {
      return this._recoil;
    }

    public void SetRecoil(float recoil)
    {
      this._recoil = recoil;
    }

    public float GetSpread()
    {
      return this._spread;
    }

     public void SetSpread(float spread)
    {
      this._spread = spread;
    }

    public float GetRange()
    {
      return this._range;
    }

    public void SetRange(float range)
    {
      this._range = range;
    }

    public float GetDamage()
    {
      return this._damage;
    }

    public void SetDamage(float damage)
    {
      this._damage = damage;
    }

    public float GetPenetration()
    {
      return this._penetration;
    }

    public void SetPenetration(float penetration)
    {
      this._penetration = penetration;
    }

    public float GetWeight()
    {
      return this._weight;
    }

    public void SetWeight(float weight)
    {
      this._weight = weight;
    }

    public float GetReload()
    {
      return this._reload;
    }

    public void SetReload(float reload)
    {
      this._reload = reload;
    }

    public float GetZoom()
    {
      return this._zoom;
    }

    public void SetZoom(float zoom)
    {
      this._zoom = zoom;
    }

    public float GetStability()
    {
      return this._stability;
    }

    public void SetStability(float stability)
    {
      this._stability = stability;
    }

    public float GetMobility()
    {
      return this._mobility;
    }

    public void SetMobility(float mobility)
    {
      this._mobility = mobility;
    }
  }
}

internal sealed class ThresholdSelector
{
  public ThresholdSelector()
  {
  }

  /// <summary>
  /// Returns the first tier in list order whose upper bound is at least cost, so tiers must be in
  /// ascending order of bound for the lowest fitting tier to win. E.g. bounds 10, 50, 100 with cost
  /// 30 give the second tier; cost 50 gives it too, as the bound is inclusive.
  /// </summary>
  public static CostTier SelectByThreshold(List<CostTier> tiers, uint cost)
  {
    for (int index = 0; index < tiers.Count; ++index)
    {
      if ((long) cost <= tiers[index].GetUpperBound())
        return tiers[index];
    }
    // Past every bound the cost is logged and the last tier is used, e.g. cost 200 above gives the
    // 100 tier; an empty list throws here, so at least one tier is required.
    Utility.Console.LogError(StringLookup.iiz(115472325) + cost);
    return tiers[tiers.Count - 1];
  }
}

/// <summary>
/// Entity view exposing six public components for one entity; it adds no behavior.
/// </summary>
internal sealed class ControlView2 : EntityView
{
  public OwnerComponent identity;
  public CubeComponent2 cube;
  public qm component;
  public IDamageModifiers damageModifiers;
  public ProjectileParams animation;
  public ILocalPlayer localPlayer;
}
