// Stand-in for the Svelto framework (Svelto.ECS): builds entity views of one type. Written from the calls in src/.
using System;
using System.Collections.Generic;
using System.Reflection;
using Svelto.ECS.Internal;

namespace Svelto.ECS
{
    /// <summary>
    /// Makes a T (with its parameterless constructor) and fills each of its instance fields whose type
    /// is an interface (or a class) with the first implementor assignable to it; fields with no
    /// matching implementor stay as they are. Sets the view's ID (EntityView) to the entity id.
    /// </summary>
    public class EntityViewBuilder<T> : IEntityViewBuilder
    {
        static FieldInfo[] _bindableFields;

        public object BuildEntityView(int entityID, object[] implementors)
        {
            object view = Activator.CreateInstance(typeof(T), true);
            var entityView = view as EntityView;
            if (entityView != null) entityView.ID = entityID;

            if (implementors != null && implementors.Length > 0) Bind(view, implementors);
            return view;
        }

        public void AddToDB(EntityViewsDB db, object entityView, int entityID, int groupID)
        {
            db.Add((T)entityView, entityID, groupID);
        }

        public void RemoveFromDB(EntityViewsDB db, object entityView, int entityID, int groupID)
        {
            db.Remove((T)entityView, entityID, groupID);
        }

        static void Bind(object view, object[] implementors)
        {
            foreach (var field in BindableFields())
            {
                for (int i = 0; i < implementors.Length; i++)
                {
                    object implementor = implementors[i];
                    if (implementor == null) continue;
                    if (field.FieldType.IsInstanceOfType(implementor))
                    {
                        field.SetValue(view, implementor);
                        break;
                    }
                }
            }
        }

        static FieldInfo[] BindableFields()
        {
            if (_bindableFields != null) return _bindableFields;

            var fields = new List<FieldInfo>();
            for (Type type = typeof(T); type != null && type != typeof(object) && type != typeof(EntityView); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.IsInitOnly || field.IsLiteral) continue;
                    if (field.Name.Contains("<")) continue; // property backing field
                    Type fieldType = field.FieldType;
                    if (fieldType.IsInterface || (fieldType.IsClass && fieldType != typeof(object) && fieldType != typeof(string) && !typeof(Delegate).IsAssignableFrom(fieldType)))
                        fields.Add(field);
                }
            }

            _bindableFields = fields.ToArray();
            return _bindableFields;
        }
    }
}
