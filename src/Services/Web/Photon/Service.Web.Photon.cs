/*
 * Builds weapon progression records from decoded dictionary payloads. Each constructor casts its
 * untyped argument to a dictionary and reads fields by string key through Decode.Get.
 * WeaponXpStaticData groups per-power entries by item size. WeaponUpgradeData holds one weapon's
 * size, category, XP, rating, rank and power index. WinLoss holds two counters. A payload of
 * another runtime type makes the cast throw InvalidCastException.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Collections.Concurrent;
using JWT;
using log4net;
namespace Services.Web.Photon
{
    public class WeaponXpStaticData
    {
        public WeaponXpStaticData( object data )
        {
            _allWeaponPowersData = new Dictionary<ItemSize, WeaponPowerData[]>();
            
            var dict = (System.Collections.IDictionary)data;
            // maxPower is read before the weapon table because it sets the length of every
            // per-size array built below.
            _maxPower = Decode.Get<int>(dict, "maxPower");

            int powerIdx;
            var allWeaponData = Decode.Get<Dictionary<int,object[]>>(dict, "allWeaponData");
            WeaponPowerData[] wPowerData;
            ItemSize itemSize;
            foreach( var kvp in allWeaponData )
            {
                itemSize = (ItemSize)kvp.Key;
                // Exactly _maxPower entries are read from each key's array, so every stored array
                // has length maxPower. A shorter source array throws IndexOutOfRangeException, and
                // extra entries are ignored. For example, maxPower 3 with a key mapping to five
                // objects keeps only the first three.
                wPowerData = new WeaponPowerData[_maxPower];
                for( powerIdx = 0; powerIdx < _maxPower; powerIdx++ )
                {
                    var data_sub2 = new WeaponPowerData(kvp.Value[powerIdx]); 
                    wPowerData[powerIdx] = data_sub2;

                }
                _allWeaponPowersData.Add(itemSize, wPowerData);
            }
        }

        private Dictionary<ItemSize, WeaponPowerData[]> _allWeaponPowersData;
        /// <summary>
        /// Returns the internal dictionary itself, not a copy, so callers share and can change its
        /// contents.
        /// </summary>
        public Dictionary<ItemSize, WeaponPowerData[]> allWeaponPowersData
        {
            get => _allWeaponPowersData;
        }
        

        private int _maxPower;
        public int maxPower
        {
            get => _maxPower;
        }
    }
    public class WeaponUpgradeData
    {
        public WeaponUpgradeData( object data )
        {
            var dict = (System.Collections.IDictionary)data;
            weaponSize =        (ItemSize)Decode.Get<int>(dict, "weaponSize");
            weaponType  =       (ItemCategory)Decode.Get<int>(dict, "weaponType");
            normalizedWeaponXp =         Decode.Get<double>(dict, "normalizedWeaponXp");
            weaponRating = Decode.Get<int>(dict, "weaponRating");
            weaponRank =   Decode.Get<int>(dict, "weaponRank");
            weaponPowerIndex = Decode.Get<int>(dict, "weaponPowerIndex");
        }
        /// <summary>
        /// Copies all six fields from another instance. The private setters are reachable here, so
        /// the copy keeps size, category and power index.
        /// </summary>
        public WeaponUpgradeData(WeaponUpgradeData data)
        {
            weaponSize = data.weaponSize;
            weaponType = data.weaponType;
            normalizedWeaponXp = data.normalizedWeaponXp;
            weaponRating = data.weaponRating;
            weaponRank = data.weaponRank;
            weaponPowerIndex = data.weaponPowerIndex;
        }
        
        private ItemSize _weaponSize;
        public ItemSize weaponSize
        {
            get => _weaponSize;
            private set => _weaponSize = value;
        }
        
        private ItemCategory _weaponType;
        public ItemCategory weaponType
        {
            get => _weaponType;
            private set => _weaponType = value;
        }
        /// <summary>
        /// XP, rating and rank have public setters, so callers can update them in place. Size,
        /// category and power index stay fixed after construction.
        /// </summary>
        private double _normalizedWeaponXp;
        public double normalizedWeaponXp
        {
            get => _normalizedWeaponXp;
            set => _normalizedWeaponXp = value;
        }
        
        private int _weaponRating;
        public int weaponRating
        {
            get => _weaponRating;
            set => _weaponRating = value;
        }

        private int _weaponRank;
        public int weaponRank
        {
            get => _weaponRank;
            set => _weaponRank = value;
        }
        
        private int _weaponPowerIndex;
        public int weaponPowerIndex
        {
            get => _weaponPowerIndex;
            private set => _weaponPowerIndex = value;
        }
    }
   
    public class WinLoss
    {
        public WinLoss( object dataObj )
        {
            // Casts to the concrete Dictionary<string, object> type rather than IDictionary, so
            // any other dictionary implementation throws InvalidCastException.
            var data = (Dictionary<string, System.Object>)dataObj;

            win = Decode.Get<int>(data, "win");
            loss = Decode.Get<int>(data, "loss");
        }
        
        private int _win;
        public int win
        {
            get => _win;
            private set => _win = value;
        }

        private int _loss;
        public int loss
        {
            get => _loss;
            private set => _loss = value;
        }
    }
}
