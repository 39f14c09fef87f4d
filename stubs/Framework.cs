// Stand-in for the maker's framework (core types, messaging bus and presentation): only the
// members that the sprayer application calls, working in process and on the console.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Solribex.Presentation.View.UseCase;

namespace Solribex
{
    public readonly record struct Void;

    public static class TaskExtensions
    {
        public static ConfiguredTaskAwaitable WithSync(this Task task) => task.ConfigureAwait(true);

        public static ConfiguredTaskAwaitable<T> WithSync<T>(this Task<T> task) => task.ConfigureAwait(true);
    }

    /// <summary>A value, or the warning that tells why there is none.</summary>
    public sealed class Result<T>
    {
        private readonly T value;
        private readonly string warning;

        private Result(T value, string warning)
        {
            this.value = value;
            this.warning = warning;
        }

        public static Result<T> Ok(T value) => new Result<T>(value, null);

        public static Result<T> Warning(string warning) => new Result<T>(default, warning);

        public bool TryGetValue(out T value, out string warning)
        {
            value = this.value;
            warning = this.warning;
            return warning is null;
        }
    }
}

namespace Solribex.Framework.Aplicacao.Messaging
{
    /// <summary>In-process request/response: one handler per request type.</summary>
    public sealed class Bus
    {
        private readonly Dictionary<Type, Func<object, object>> handlers = new Dictionary<Type, Func<object, object>>();

        public void Handle<TRequest, TResponse>(Func<TRequest, TResponse> handler)
        {
            this.handlers.Add(typeof(TRequest), request => handler((TRequest)request));
        }

        public Task<TResponse> RequestAsync<TResponse>(object request)
        {
            return Task.FromResult((TResponse)this.handlers[request.GetType()](request));
        }
    }
}

namespace Solribex.Presentation.View
{
    public abstract class ModelBase<TInput> : INotifyPropertyChanged, IDisposable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsDisposed { get; private set; }

        public Task RunAsync(TInput input) => this.OnRunStarting(input);

        protected virtual Task OnRunStarting(TInput input) => Task.CompletedTask;

        protected void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Dispose()
        {
            this.Dispose(true);
            this.IsDisposed = true;
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public enum EventLevel
    {
        error
    }

    public class MessageDialog
    {
        public Task ShowAsync(string title, string message, EventLevel level)
        {
            return Console.Out.WriteLineAsync($"[{level}] {title}: {message}");
        }
    }

    /// <summary>A stack of screens; popping disposes nothing, the owners dispose.</summary>
    public class NavigationController
    {
        private readonly Stack<object> stack = new Stack<object>();

        public object Current => this.stack.Count == 0 ? null : this.stack.Peek();

        public async Task PushAsync<TModel, TInput, TOutput>(PresenterBase<TModel, TInput, TOutput> presenter, TInput input)
            where TModel : ModelBase<TInput>
        {
            this.stack.Push(presenter.Model);
            Console.WriteLine($"Push {Name(presenter.Model.GetType())} {input}");
            await presenter.Model.RunAsync(input).WithSync();
        }

        public void Pop()
        {
            Console.WriteLine($"Pop {Name(this.stack.Pop().GetType())}");
        }

        private static string Name(Type type)
        {
            if (!type.IsGenericType)
                return type.Name;
            return $"{type.Name.Substring(0, type.Name.IndexOf('`'))}<{string.Join(", ", type.GetGenericArguments().Select(Name))}>";
        }
    }
}

namespace Solribex.Presentation.View.UseCase
{
    public class PresenterBase<TModel, TInput, TOutput> : IDisposable
        where TModel : ModelBase<TInput>
    {
        public PresenterBase(TModel model)
        {
            this.Model = model;
        }

        public TModel Model { get; }

        public void Dispose() => this.Model.Dispose();
    }

    public class Factory<T>
    {
        private readonly Func<T> create;

        public Factory(Func<T> create)
        {
            this.create = create;
        }

        public T Create() => this.create();
    }
}
