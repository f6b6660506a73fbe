/*
 * Sends log messages to Unity's Debug log. While BatchLog is on, Log appends messages under a lock
 * and writes every 32 of them as one entry. Warnings and errors first flush the pending batch, so
 * earlier messages appear before them. What remains is flushed when BatchLog is turned off, or at
 * process exit once batching has been enabled.
 */
using System;
using System.Text;
using UnityEngine;

namespace Utility
{
    /// <summary>
    /// The project's log. Messages go to the engine's log; while BatchLog is on they are gathered
    /// and written out together, when the batch is full, when BatchLog is turned off again or when
    /// the process ends.
    /// </summary>
    internal static class Console
    {
        const int BATCH_SIZE = 32;

        static readonly StringBuilder _batch = new StringBuilder();
        static readonly object _lock = new object();
        static int _batched;
        static bool _batchLog;
        static bool _flushOnExit;

        public static bool BatchLog
        {
            get { return _batchLog; }
            set
            {
                lock (_lock)
                {
                    _batchLog = value;

                    // The exit handler is attached at most once, however often BatchLog is
                    // switched on.
                    if (value && !_flushOnExit)
                    {
                        _flushOnExit = true;
                        AppDomain.CurrentDomain.ProcessExit += delegate { FlushBatch(); };
                    }
                }

                // FlushBatch runs after the lock is released, so Debug.Log is never called while
                // the lock is held.
                if (!value)
                    FlushBatch();
            }
        }

        public static void Log(string message)
        {
            if (AddToBatch(message))
                return;

            Debug.Log(message);
        }

        public static void LogWarning(string message)
        {
            FlushBatch();
            Debug.LogWarning(message);
        }

        public static void LogError(string message)
        {
            FlushBatch();
            Debug.LogError(message);
        }

        static bool AddToBatch(string message)
        {
            bool full;

            lock (_lock)
            {
                if (!_batchLog)
                    return false;

                _batch.AppendLine(message);
                _batched++;
                full = _batched >= BATCH_SIZE;
            }

            // With BATCH_SIZE 32, the 32nd appended message triggers a flush that writes all 32 as
            // one entry.
            if (full)
                FlushBatch();

            return true;
        }

        static void FlushBatch()
        {
            string text;

            lock (_lock)
            {
                if (_batched == 0)
                    return;

                // AppendLine leaves a trailing newline; trimming it keeps the entry from ending in
                // a blank line.
                text = _batch.ToString().TrimEnd('\r', '\n');
                _batch.Length = 0;
                _batched = 0;
            }

            Debug.Log(text);
        }
    }
}
