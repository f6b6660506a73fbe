/*
 * Records, per string key, which row handler, binding factory and row template go together, plus
 * one header container and template; it only stores these and reads none of them back.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Mothership.GUI.Party
{
    /// <summary>
    /// Binds row handlers to row templates by key, and a header template to a list container.
    /// </summary>
    internal sealed class GuiDataBinder
    {
        readonly Dictionary<string, Binding> _bindings = new Dictionary<string, Binding>();
        GameObject _headerContainer;
        GameObject _headerTemplate;

        public void Bind(PlayerEntryViewHandler handler, GuiDataBindingFactory factory, GameObject template, string key)
        {
            // Assigning through the indexer replaces any binding already under the same key
            // instead of throwing as Add would.
            _bindings[key] = new Binding(handler, factory, template);
        }

        public void BindHeader(GameObject container, GameObject headerTemplate)
        {
            // A later call overwrites both header fields, so only one header pair is kept.
            _headerContainer = container;
            _headerTemplate = headerTemplate;
        }

        sealed class Binding
        {
            public readonly PlayerEntryViewHandler handler;
            public readonly GuiDataBindingFactory factory;
            public readonly GameObject template;

            public Binding(PlayerEntryViewHandler handler, GuiDataBindingFactory factory, GameObject template)
            {
                this.handler = handler;
                this.factory = factory;
                this.template = template;
            }
        }
    }
}
