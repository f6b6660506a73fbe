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
    /// next tick. <see cref="Task.OnAwake"/> runs once, on the first tick after the task is added.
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

        /// <summary>Puts the variable in the tree under that name, replacing any held before.</summary>
        public void SetVariable(string name, SharedVariable item)
        {
            if (item != null)
                item.Name = name;
            _variables[name] = item;
        }

        /// <summary>Sets the value of the variable with that name.</summary>
        public void SetVariableValue(string name, object value)
        {
            GetVariable(name).SetValue(value);
        }

        /// <summary>Adds a task for the tree to tick.</summary>
        public void AddTask(Task task)
        {
            task.Owner = this;
            _tasks.Add(new TaskState { Task = task });
        }

        /// <summary>The status each task answered on its last tick, in the order they were added.</summary>
        public TaskStatus GetTaskStatus(int index)
        {
            return _tasks[index].LastStatus;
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
