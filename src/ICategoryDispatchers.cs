/// <summary>
/// Hands out four legacy Svelto dispatchers parameterized by this interface: one carrying an int
/// count and three carrying ItemCategory values for the first, second and third categories.
/// </summary>
internal interface ICategoryDispatchers
{
  Svelto.ECS.Legacy.Dispatcher<ICategoryDispatchers, int> GetCountDispatcher();

  Svelto.ECS.Legacy.Dispatcher<ICategoryDispatchers, ItemCategory> GetFirstCategoryDispatcher();

  Svelto.ECS.Legacy.Dispatcher<ICategoryDispatchers, ItemCategory> GetSecondCategoryDispatcher();

  Svelto.ECS.Legacy.Dispatcher<ICategoryDispatchers, ItemCategory> GetThirdCategoryDispatcher();
}
