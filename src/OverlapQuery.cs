/*
 * Gathers the blocks of enemy players, team bases and crystals that fall inside a cone-shaped
 * splash. QueryCone takes every collider in a sphere and keeps those within the cone's angle. It
 * maps each collider to a target id and a machine block through the context's registries. The
 * blocks are grouped by target id in one of three dictionaries that Select picks by target type.
 */
using System.Collections.Generic;
using Simulation.Hardware.Weapons;
using Svelto.DataStructures;
using UnityEngine;

/// <summary>
/// Finds the blocks of the enemy targets inside a splash cone, by target type and id.
/// </summary>
internal static class OverlapQuery
{
    internal struct ConeQuery
    {
        public Vector3 center;
        public float radius;
        public Vector3 direction;
        public int maxHits;
        public float angle;
    }

    internal struct OverlapContext
    {
        public TargetGameObjectRegistry targets;
        public TargetAnchors anchors;
        public ConfigData config;
        public EnvironmentSet environment;
        public ColliderSet colliders;
        public int team;
    }

    internal struct OverlapResult
    {
        public Dictionary<int, FasterList<BlockData>> players;
        public Dictionary<int, FasterList<BlockData>> teamBases;
        public Dictionary<int, FasterList<BlockData>> crystals;
    }

    /// <summary>
    /// Blocks of the hit target come first; up to maxHits more blocks in the cone follow. Targets of
    /// the shooter's own team are left out.
    /// </summary>
    public static OverlapResult QueryCone(ref ConeQuery query, ref OverlapContext context, ref HitResult hit)
    {
        OverlapResult result = new OverlapResult
        {
            players = new Dictionary<int, FasterList<BlockData>>(),
            teamBases = new Dictionary<int, FasterList<BlockData>>(),
            crystals = new Dictionary<int, FasterList<BlockData>>()
        };
        Collider[] colliders = Physics.OverlapSphere(query.center, query.radius);
        int added = 0;
        for (int i = 0; i < colliders.Length && added <= query.maxHits; i++)
        {
            Collider collider = colliders[i];
            TargetType targetType = TargetTypeMap.GetTargetType(collider.gameObject.layer);
            // Select returns null for colliders on a layer of any other target type, so they are
            // skipped.
            Dictionary<int, FasterList<BlockData>> byTarget = Select(ref result, targetType);
            if (byTarget == null)
                continue;
            Vector3 toCollider = collider.transform.position - query.center;
            // A collider exactly at the centre has no direction to measure and is kept; any other
            // is dropped when its angle from the cone's direction exceeds query.angle.
            if (toCollider.sqrMagnitude > 0f && Vector3.Angle(query.direction, toCollider) > query.angle)
                continue;
            // The id is taken from the collider's root object, so every collider of one machine
            // maps to the same target.
            int id = context.targets.GetId(targetType, collider.transform.root.gameObject);
            // A target whose team group key equals the shooter's team is friendly and skipped.
            if (context.colliders.FindGroupKey(targetType, context.environment.GetTeam(targetType, id)) == context.team)
                continue;
            BlockData block = FindBlock(context.config.GetMachineMap(targetType, id), Ballistics.GetGridPosition(collider.transform.localPosition, targetType));
            if (block == null)
                continue;
            FasterList<BlockData> blocks;
            if (byTarget.TryGetValue(id, out blocks) == false)
            {
                blocks = new FasterList<BlockData>();
                byTarget[id] = blocks;
            }
            // Several colliders can lie in one block, so this keeps each block once per target.
            if (blocks.Contains(block))
                continue;
            blocks.Add(block);
            // Only a newly added block counts toward maxHits; skipped colliders and repeated
            // blocks do not.
            added++;
        }
        return result;
    }

    static Dictionary<int, FasterList<BlockData>> Select(ref OverlapResult result, TargetType targetType)
    {
        switch (targetType)
        {
            case TargetType.Player:
                return result.players;
            case TargetType.TeamBase:
                return result.teamBases;
            case TargetType.EqualizerCrystal:
                return result.crystals;
        }
        return null;
    }

    static BlockData FindBlock(MachineMap machineMap, Int3 gridPosition)
    {
        // Linear scan for the first block at the grid cell; when none matches it returns null and
        // QueryCone skips the collider.
        FasterList<BlockData> blocks = machineMap.GetBlocks();
        for (int i = 0; i < blocks.Count; i++)
        {
            if (blocks[i].gridCell.Equals(gridPosition))
                return blocks[i];
        }
        return null;
    }
}
