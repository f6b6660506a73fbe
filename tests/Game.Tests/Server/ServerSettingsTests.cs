/*
 * Tests the tutorial settings tracker: its default flags, toggling by a stubbed editing input,
 * listener notifications, and keeping choices across instances through PlayerPrefs. The keys used
 * are deleted afterwards so other runs start from defaults.
 */
using System.Collections.Generic;
using Svelto.IoC;
using UnityEngine;
using Xunit;

public class ServerSettingsTests
{
    /// <summary>
    /// Stub input: an axis that has not been set reads 0.
    /// </summary>
    sealed class EditingInput : IEditingInputState
    {
        readonly Dictionary<EditingInputAxis, float> _axes = new Dictionary<EditingInputAxis, float>();

        public float this[EditingInputAxis axis]
        {
            get { float value; return _axes.TryGetValue(axis, out value) ? value : 0f; }
        }

        public void SetAxis(EditingInputAxis axis, float value)
        {
            _axes[axis] = value;
        }
    }

    [Fact]
    public void TutorialSettingsToggleCenterOfMassOncePerPressAndPersistChoices()
    {
        // Keys are looked up first, so the finally block can delete exactly what this test saved.
        string centerKey = StringLookup.Get(115394781), invertKey = StringLookup.Get(115394812);
        try
        {
            var container = new IoCContainer();
            container.BindSelf<TutorialProgressTracker>();
            var settings = container.Build<TutorialProgressTracker>();
            Assert.False(settings.IsCenterOfMass());
            Assert.True(settings.IsInvertAxis());

            var heard = new List<bool>();
            settings.AddListener(heard.Add);
            var input = new EditingInput();
            input.SetAxis(EditingInputAxis.TOGGLE_CENTER_OF_MASS, 1f);
            settings.HandleEditingInput(input);
            // The axis is held at 1 across two calls, and the flag is expected to flip once, with
            // listeners hearing a single true.
            settings.HandleEditingInput(input);
            Assert.True(settings.IsCenterOfMass());
            Assert.Equal(new[] { true }, heard);

            // Saving both as false is read back by a fresh tracker, and listeners hear the new
            // false.
            settings.SavePreferences(false, false);
            var reloaded = new TutorialProgressTracker();
            Assert.False(reloaded.IsCenterOfMass());
            Assert.False(reloaded.IsInvertAxis());
            Assert.Equal(new[] { true, false }, heard);
        }
        finally
        {
            PlayerPrefs.DeleteKey(centerKey);
            PlayerPrefs.DeleteKey(invertKey);
        }
    }
}
