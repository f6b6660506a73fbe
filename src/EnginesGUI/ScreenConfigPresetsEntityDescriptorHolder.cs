/*
 * Scene component that builds the screen config presets entity descriptor and also serves as its
 * own entity view. It returns itself as the descriptor holder, exposes its GameObject name, and
 * keeps an InstanceCreated flag that outside code sets and reads.
 */
using Svelto.ECS;
using UnityEngine;
namespace EnginesGUI
{
    internal class ScreenConfigPresetsEntityDescriptorHolder :
        GenericEntityDescriptorHolder<ScreenConfigPresetsEntityDescriptor>, IEntityView
    {
        bool _instanceCreated;
        public bool InstanceCreated
        {
            get
            {
                return _instanceCreated;
            }

            set
            {
                _instanceCreated = value;
            }
        }

        public IEntityDescriptorHolder DescriptorHolder
        {
            get
            {
                return this;
            }
        }

        public int ID
        {
            get
            {
                // Unity's instance ID is used here, whereas the retargetable holders return
                // GetHashCode.
                return GetInstanceID();
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
        }
    }
}
