/*
 * Maps command strings to delegates so callers can run functions by name, with a typed result or
 * none. Both Register overloads wrap the delegate into one object-returning form, and Intercept
 * looks the command up and invokes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Collections.Concurrent;
using System.Resources;

namespace MiraLin
{
    public class StringMethodProvider
    {
        private readonly Dictionary<string, Func<object[], object>> _dictionary = new Dictionary<string, Func<object[], object>>();

        public void Register<T>(string command, Func<object[], T> function)
        {
            // Dictionary.Add throws ArgumentException when the same command is registered twice.
            _dictionary.Add(command, args => function(args));
        }

        public void Register(string command, Action<object[]> function)
        {
            _dictionary.Add(command, args => { function(args); return null; });
        }

        public T Intercept<T>(string command, params object[] args)
        {
            // An unknown command throws KeyNotFoundException, and a command registered with an
            // Action yields null here.
            return (T)_dictionary[command].Invoke(args);
        }

        public void Intercept(string command, params object[] args)
        {
            _dictionary[command].Invoke(args);
        }
    }
}
