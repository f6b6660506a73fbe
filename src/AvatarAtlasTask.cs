/*
 * Gathers one texture per avatar key, packs them into an atlas and passes the atlas to the
 * answer's success callback. Inject supplies the avatar definitions and custom textures, and
 * SetAnswer supplies the answer; both must be called before Execute. Execute gives each custom
 * avatar its custom texture, or a default texture when that entry is null, and gives every other
 * avatar the preset texture at its preset index. It then calls BuildAtlas, which packs the
 * textures and invokes the callback. isDone turns true only after the callback has run.
 */
using System;
using System.Collections.Generic;
using Svelto.ServiceLayer;
using Svelto.Tasks;
using UnityEngine;

internal sealed class AvatarAtlasTask : TaskBase, IServiceRequest<AvatarAtlasInputs>, IAnswerOnComplete<AvatarAtlas>, ITask, IServiceRequest, IAbstractTask {
    private bool done;
    private IServiceAnswer<AvatarAtlas> answer;
    private PresetAvatarMap presetAvatars;
    private IDictionary<string, AvatarDefinition> avatars;
    private Dictionary<string, UnityEngine.Texture2D> customTextures;
    private Dictionary<string, UnityEngine.Texture2D> textures = new Dictionary<string, UnityEngine.Texture2D>(StringComparer.OrdinalIgnoreCase);
    public AvatarAtlasTask() {
        presetAvatars = Resources.Load(StringLookup.Get(115404247)) as PresetAvatarMap;
    }
    public bool isDone {
        get {
            return done;
        }
    }
    private void SetDone(bool value) {
        done = value;
    }
    public void Inject(AvatarAtlasInputs inputs) {
        Utility.Console.Log(StringLookup.Get(115530556) + inputs.avatars.Count + StringLookup.Get(115530617));
        avatars = inputs.avatars;
        customTextures = inputs.customTextures;
    }
    public void Execute() {
        // A fresh dictionary is made on each run, so calling Execute again does not hit
        // duplicate-key errors from Add. It uses the default case-sensitive comparer.
        textures = new Dictionary<string, UnityEngine.Texture2D>();
        foreach (KeyValuePair<string, AvatarDefinition> entry in avatars) {
            if (entry.Value.UsesCustomAvatar()) {
                // The indexer throws KeyNotFoundException when a custom avatar has no entry at
                // all. A null entry, which Unity's equality also reports for a destroyed texture,
                // falls back to the default texture.
                UnityEngine.Texture2D custom = customTextures[entry.Key];
                if (custom == null) {
                    textures.Add(entry.Key, AvatarTextureFactory.CreateDefaultTexture());
                } else {
                    textures.Add(entry.Key, custom);
                }
            } else {
                // GetPresetIndex must fall inside the preset map's Avatars range.
                UnityEngine.Texture2D preset = presetAvatars.Avatars[entry.Value.GetPresetIndex()].Texture;
                textures.Add(entry.Key, preset);
            }
        }
        BuildAtlas();
    }
    public IServiceRequest SetAnswer(IServiceAnswer<AvatarAtlas> value) {
        answer = value;
        return this;
    }
    private void BuildAtlas() {
        Utility.Console.Log(StringLookup.Get(115530376));
        Svelto.DataStructures.ReadOnlyDictionary<string, UnityEngine.Rect> rects;
        UnityEngine.Texture2D atlasTexture;
        AvatarTextureFactory.PackAtlas(textures, out atlasTexture, out rects);
        var atlas = new AvatarAtlas(atlasTexture, rects);
        // With no answer or no succeed callback this throws, and done stays false.
        if (answer != null && answer.succeed != null) {
            answer.succeed.Invoke(atlas);
        } else {
            throw new Exception(StringLookup.Get(115530408));
        }
        SetDone(true);
    }
}
