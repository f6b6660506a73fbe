using System.Linq;
using Xunit;

public class ItemDescriptorTaxonomyTests
{
    [Fact]
    public void OnlyTheActivableDescriptorKindsAreActivable()
    {
        const ItemCategory c = ItemCategory.Laser;
        const ItemSize s = ItemSize.T1;
        ItemDescriptor[] activable = { new ActivableItemDescriptor(c, s), new ActivableItemDescriptor2(c, s), new SizedItemDescriptor(c, s) };
        ItemDescriptor[] inactive = { new InactiveItemDescriptor(c, s), new Firearm(c, s), new SizedItem(c, s), new SizedItem2(c, s),
            new SizedItem4(c, s), new SizedItem5(c, s), new SizedCategoryItem(c, s), new SizedItemCategory(c, s), new SizedItemCategory2(c, s) };

        Assert.All(activable, d => Assert.True(d.isActivable));
        Assert.All(inactive, d => Assert.False(d.isActivable));
        Assert.All(activable.Concat(inactive), d => Assert.Equal((c, s, 100200), (d.itemCategory, d.itemSize, d.itemId)));
    }

    [Fact]
    public void DescriptorsOfOneCategoryAndSizeAreTheSameItemWhateverTheirKind()
    {
        ItemDescriptor firearm = new Firearm(ItemCategory.Plasma, ItemSize.T3);

        Assert.Equal<ItemDescriptor>(firearm, new SizedItem(ItemCategory.Plasma, ItemSize.T3));
        Assert.Equal(firearm.GetHashCode(), new SizedItemDescriptor(ItemCategory.Plasma, ItemSize.T3).GetHashCode());
        Assert.NotEqual<ItemDescriptor>(firearm, new SizedItem(ItemCategory.Plasma, ItemSize.T4));
        Assert.NotEqual<ItemDescriptor>(firearm, new SizedItem(ItemCategory.Laser, ItemSize.T3));
        Assert.False(firearm.Equals(null));
    }

    [Theory]
    [InlineData(ItemCategory.NotAFunctionalItem, ItemType.NotAFunctionalItem)]
    [InlineData(ItemCategory.Wheel, ItemType.Movement)]
    [InlineData(ItemCategory.Propeller, ItemType.Movement)]
    [InlineData(ItemCategory.Laser, ItemType.Weapon)]
    [InlineData(ItemCategory.Chaingun, ItemType.Weapon)]
    [InlineData(ItemCategory.ShieldModule, ItemType.Module)]
    [InlineData(ItemCategory.EnergyModule, ItemType.Module)]
    public void TheCategoryBandGivesTheItemType(ItemCategory category, ItemType expected)
    {
        Assert.Equal(expected, new SizedItem(category, ItemSize.T0).typeId);
    }
}
