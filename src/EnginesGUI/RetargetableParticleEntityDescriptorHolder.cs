/*
 * Scene component that builds the retargetable particle entity descriptor and also serves as its
 * own entity view. It returns itself as the descriptor holder, takes its ID from GetHashCode and
 * its name from the component's GameObject name, and keeps an InstanceCreated flag that outside
 * code sets and reads.
 */
using Svelto.ECS;
using UnityEngine;
namespace EnginesGUI
{
    internal class RetargetableParticleEntityDescriptorHolder :
        GenericEntityDescriptorHolder<RetargetableParticleEntityDescriptor>, IEntityView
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
                return GetHashCode();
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
