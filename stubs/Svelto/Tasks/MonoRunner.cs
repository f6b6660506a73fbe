// Stand-in for the Svelto framework (Svelto.Tasks): the schedulers stepped by the engine's frame loop. Written from the calls in src/.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Svelto.Tasks
{
    /// <summary>When in the engine's frame a runner steps its tasks.</summary>
    public enum RunnerPhase
    {
        Update,
        LateUpdate,
        FixedUpdate
    }

    /// <summary>
    /// A scheduler whose tasks are stepped once a frame by a RunnerBehaviour on a hidden GameObject
    /// (kept across scene loads). Each task runs with nested IEnumerator/ITask support; a task that
    /// yields an engine yield instruction (WaitForSeconds, …) is paused until the engine has finished
    /// that instruction as a coroutine of the hidden behaviour. An exception thrown by a task ends that
    /// task only and is written to the error console.
    /// </summary>
    public class MonoRunner : IRunner
    {
        readonly string _name;
        readonly RunnerPhase _phase;
        readonly bool _firstStepAtOnce;
        readonly List<RunningTask> _running = new List<RunningTask>();
        readonly List<RunningTask> _added = new List<RunningTask>();
        RunnerBehaviour _behaviour;
        bool _stopping;

        protected MonoRunner(string name, RunnerPhase phase, bool firstStepAtOnce)
        {
            _name = name;
            _phase = phase;
            _firstStepAtOnce = firstStepAtOnce;
            EnsureBehaviour();
        }

        public bool paused { get; set; }

        public void StartCoroutine(IEnumerator task)
        {
            if (task == null) return;
            EnsureBehaviour();
            _stopping = false;
            var running = new RunningTask(new TaskStepper(task));
            if (_firstStepAtOnce && paused == false)
            {
                if (StepTask(running) == false) return;
            }
            _added.Add(running);
        }

        public void StopAllCoroutines()
        {
            _stopping = true;
            _running.Clear();
            _added.Clear();
        }

        void EnsureBehaviour()
        {
            if (_behaviour != null) return;
            var go = new UnityEngine.GameObject(_name);
            UnityEngine.Object.DontDestroyOnLoad(go);
            _behaviour = go.AddComponent<RunnerBehaviour>();
            _behaviour.Bind(this, _phase);
        }

        /// <summary>Steps every running task once (called by the hidden behaviour each frame).</summary>
        internal void Step()
        {
            _stopping = false;
            if (_added.Count > 0)
            {
                _running.AddRange(_added);
                _added.Clear();
            }

            if (paused) return;

            for (int i = 0; i < _running.Count; i++)
            {
                if (_stopping) break;
                var task = _running[i];
                if (StepTask(task) == false)
                {
                    _running.Remove(task);
                    i--;
                }
            }
        }

        /// <summary>One step; false once the task has ended.</summary>
        bool StepTask(RunningTask task)
        {
            if (task.waitingForEngine != null && task.waitingForEngine.done == false) return true;
            task.waitingForEngine = null;

            bool goesOn;
            try
            {
                goesOn = task.stepper.MoveNext();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("[" + _name + "] task failed: " + e);
                return false;
            }

            if (goesOn)
            {
                var instruction = task.stepper.Current as UnityEngine.YieldInstruction;
                if (instruction != null && _behaviour != null)
                {
                    var wait = new EngineWait();
                    task.waitingForEngine = wait;
                    _behaviour.StartCoroutine(wait.Run(instruction));
                }
            }

            return goesOn;
        }

        sealed class RunningTask
        {
            public readonly TaskStepper stepper;
            public EngineWait waitingForEngine;

            public RunningTask(TaskStepper stepper)
            {
                this.stepper = stepper;
            }
        }

        sealed class EngineWait
        {
            public bool done;

            public IEnumerator Run(object instruction)
            {
                yield return instruction;
                done = true;
            }
        }
    }
}
