// Stand-in for the behaviour-tree library (BehaviorDesigner.Runtime): the component that owns a tree's variables and runs its tasks. Written from the calls in src/.
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    /// <summary>
    /// A behaviour tree on a game object: it holds the tree's shared variables by name and, each
    /// frame the engine updates it, ticks its tasks. Tasks are ticked side by side: a task that is
    /// not running gets <see cref="Task.OnStart"/>, then <see cref="Task.OnUpdate"/>; when that
    /// answers anything but Running the task gets <see cref="Task.OnEnd"/> and starts again on the
    /// next tick. <see cref="Task.OnAwake"/> runs once, on a task's first tick. src/ adds no tasks,
    /// so a tick finds none to run.
    /// </summary>
    public abstract class Behavior : MonoBehaviour
    {
        readonly Dictionary<string, SharedVariable> _variables = new Dictionary<string, SharedVariable>();
        readonly List<TaskState> _tasks = new List<TaskState>();

        /// <summary>
        /// The variable with that name. A name the tree does not hold yet gets a new variable of no
        /// fixed type (no editor authored this tree), so values can be set and read through it.
        /// </summary>
        public SharedVariable GetVariable(string name)
        {
            if (name == null)
                return null;

            SharedVariable variable;
            if (!_variables.TryGetValue(name, out variable))
            {
                variable = new UntypedVariable { Name = name };
                _variables.Add(name, variable);
            }
            return variable;
        }

        /// <summary>Sets the value of the variable with that name.</summary>
        public void SetVariableValue(string name, object value)
        {
            GetVariable(name).SetValue(value);
        }

        /// <summary>Ticks every task once.</summary>
        public void Tick()
        {
            for (int i = 0; i < _tasks.Count; i++)
            {
                TaskState state = _tasks[i];
                if (!state.Awake)
                {
                    state.Awake = true;
                    state.Task.OnAwake();
                }

                if (!state.Running)
                {
                    state.Running = true;
                    state.Task.OnStart();
                }

                state.LastStatus = state.Task.OnUpdate();
                if (state.LastStatus != TaskStatus.Running)
                {
                    state.Running = false;
                    state.Task.OnEnd();
                }
            }
        }

        void Update()
        {
            Tick();
        }

        void OnDisable()
        {
            for (int i = 0; i < _tasks.Count; i++)
            {
                if (_tasks[i].Running)
                {
                    _tasks[i].Running = false;
                    _tasks[i].Task.OnEnd();
                }
            }
        }

        sealed class TaskState
        {
            public Task Task;
            public bool Awake;
            public bool Running;
            public TaskStatus LastStatus;
        }

        sealed class UntypedVariable : SharedVariable<object>
        {
        }
    }
}
