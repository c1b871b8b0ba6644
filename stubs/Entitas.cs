// Stand-in for the Entitas ECS library: a small working replacement written from the callers in src/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Entitas {
    public interface IComponent {
    }

    public class EntitasException : Exception {
        public EntitasException(string message, string hint) : base(message + "\n" + hint) {
        }
    }

    public class ContextInfo {
        public readonly string name;

        /// <summary>
        /// The componentNames and componentTypes arguments are dropped in this stub, while Entitas
        /// keeps them on the ContextInfo.
        /// </summary>
        public ContextInfo(string name, string[] componentNames, Type[] componentTypes) {
            this.name = name;
        }
    }

    /// <summary>Stand-in for an entity's retain counter; nothing here retains entities.</summary>
    public sealed class SafeAERC {
        public SafeAERC(Entity entity) {
        }
    }

    public class Entity {
        IComponent[] _components;
        Stack<IComponent>[] _componentPools;
        Action<Entity, int, bool> _onComponentChanged;
        Action<Entity> _onDestroyed;

        /// <summary>
        /// Unlike Entitas, this stub keeps no enabled flag, creation index or retain count for an
        /// entity. Component calls after Destroy are therefore not rejected, and Destroy can run a
        /// second time without throwing.
        /// </summary>
        internal void Initialize(Stack<IComponent>[] componentPools, Action<Entity, int, bool> onComponentChanged, Action<Entity> onDestroyed) {
            _components = new IComponent[componentPools.Length];
            _componentPools = componentPools;
            _onComponentChanged = onComponentChanged;
            _onDestroyed = onDestroyed;
        }

        public IComponent GetComponent(int index) => _components[index];

        public bool HasComponent(int index) => _components[index] != null;

        public Stack<IComponent> GetComponentPool(int index) => _componentPools[index];

        public T CreateComponent<T>(int index) where T : IComponent, new() {
            var pool = _componentPools[index];
            return pool.Count > 0 ? (T)pool.Pop() : new T();
        }

        public void AddComponent(int index, IComponent component) {
            if (HasComponent(index)) {
                throw new EntitasException("Cannot add component " + index + "!", "It is already there.");
            }

            _components[index] = component;
            _onComponentChanged(this, index, false);
        }

        /// <summary>The previous component goes back to the pool unless it is the one given again.</summary>
        public void ReplaceComponent(int index, IComponent component) {
            var previous = _components[index];
            _components[index] = component;
            if (previous != null && previous != component) {
                _componentPools[index].Push(previous);
            }

            _onComponentChanged(this, index, previous != null);
        }

        public void RemoveComponent(int index) {
            if (!HasComponent(index)) {
                throw new EntitasException("Cannot remove component " + index + "!", "It is not there.");
            }

            _componentPools[index].Push(_components[index]);
            _components[index] = null;
            _onComponentChanged(this, index, false);
        }

        public void Destroy() {
            for (var index = 0; index < _components.Length; index++) {
                if (_components[index] != null) {
                    RemoveComponent(index);
                }
            }

            _onDestroyed(this);
        }
    }

    public interface IMatcher<TEntity> where TEntity : Entity {
        int[] indices { get; }
        bool Matches(TEntity entity);
    }

    public interface IAnyOfMatcher<TEntity> : IMatcher<TEntity> where TEntity : Entity {
        IMatcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers);
    }

    public interface IAllOfMatcher<TEntity> : IAnyOfMatcher<TEntity> where TEntity : Entity {
    }

    /// <summary>Matchers with the same indices are equal, so a context keeps one group for them.</summary>
    public class Matcher<TEntity> : IAllOfMatcher<TEntity> where TEntity : Entity {
        int[] _allOf = new int[0];
        int[] _anyOf = new int[0];
        int[] _noneOf = new int[0];
        public string[] componentNames;

        public int[] indices => _allOf.Concat(_anyOf).Concat(_noneOf).Distinct().ToArray();

        string Key => string.Join(",", _allOf) + "|" + string.Join(",", _anyOf) + "|" + string.Join(",", _noneOf);

        public static IAllOfMatcher<TEntity> AllOf(params int[] indices) => new Matcher<TEntity> { _allOf = Sorted(indices) };

        public static IAllOfMatcher<TEntity> AllOf(params IMatcher<TEntity>[] matchers) => AllOf(Merged(matchers));

        public static IAnyOfMatcher<TEntity> AnyOf(params int[] indices) => new Matcher<TEntity> { _anyOf = Sorted(indices) };

        public static IAnyOfMatcher<TEntity> AnyOf(params IMatcher<TEntity>[] matchers) => AnyOf(Merged(matchers));

        public IMatcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers) {
            var matcher = (Matcher<TEntity>)MemberwiseClone();
            matcher._noneOf = Merged(matchers);
            return matcher;
        }

        public bool Matches(TEntity entity) {
            return _allOf.All(entity.HasComponent)
                && (_anyOf.Length == 0 || _anyOf.Any(entity.HasComponent))
                && !_noneOf.Any(entity.HasComponent);
        }

        public override bool Equals(object obj) => obj is Matcher<TEntity> other && Key == other.Key;

        public override int GetHashCode() => Key.GetHashCode();

        static int[] Merged(IMatcher<TEntity>[] matchers) => Sorted(matchers.SelectMany(matcher => matcher.indices).ToArray());

        static int[] Sorted(int[] indices) => indices.Distinct().OrderBy(index => index).ToArray();
    }

    /// <summary>A matcher with the group event that a collector listens to.</summary>
    public struct TriggerOnEvent<TEntity> where TEntity : Entity {
        public IMatcher<TEntity> matcher;
        public bool onRemoved;
    }

    public static class TriggerOnEventMatcherExtension {
        public static TriggerOnEvent<TEntity> Removed<TEntity>(this IMatcher<TEntity> matcher) where TEntity : Entity {
            return new TriggerOnEvent<TEntity> { matcher = matcher, onRemoved = true };
        }
    }

    public interface IGroup<TEntity> : IEnumerable<TEntity> where TEntity : Entity {
        int count { get; }
        TEntity[] GetEntities();
        TEntity GetSingleEntity();
    }

    /// <summary>The entities that match, in the order they came; a replace of a matched component counts as added.</summary>
    public class Group<TEntity> : IGroup<TEntity> where TEntity : Entity {
        readonly IMatcher<TEntity> _matcher;
        readonly List<TEntity> _entities = new List<TEntity>();
        readonly HashSet<TEntity> _members = new HashSet<TEntity>();
        internal event Action<TEntity> OnEntityAdded;
        internal event Action<TEntity> OnEntityRemoved;

        internal Group(IMatcher<TEntity> matcher) {
            _matcher = matcher;
        }

        public int count => _entities.Count;

        public TEntity[] GetEntities() => _entities.ToArray();

        public TEntity GetSingleEntity() {
            if (_entities.Count > 1) {
                throw new EntitasException("A single entity was asked of a group of " + _entities.Count + "!", "");
            }

            return _entities.FirstOrDefault();
        }

        internal void HandleEntity(TEntity entity, int index, bool replaced) {
            var matches = _matcher.Matches(entity);
            if (matches && _members.Add(entity)) {
                _entities.Add(entity);
                OnEntityAdded?.Invoke(entity);
            } else if (!matches && _members.Remove(entity)) {
                _entities.Remove(entity);
                OnEntityRemoved?.Invoke(entity);
            } else if (matches && replaced && _matcher.indices.Contains(index)) {
                OnEntityAdded?.Invoke(entity);
            }
        }

        public IEnumerator<TEntity> GetEnumerator() => ((IEnumerable<TEntity>)GetEntities()).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public interface ICollector<TEntity> where TEntity : Entity {
        IEnumerable<TEntity> collectedEntities { get; }
        void ClearCollectedEntities();
        void Deactivate();
    }

    public class Collector<TEntity> : ICollector<TEntity> where TEntity : Entity {
        readonly List<TEntity> _collected = new List<TEntity>();
        readonly Action _deactivate;

        internal Collector(Group<TEntity> group, bool onRemoved) {
            Action<TEntity> collect = entity => {
                if (!_collected.Contains(entity)) {
                    _collected.Add(entity);
                }
            };
            if (onRemoved) {
                group.OnEntityRemoved += collect;
            } else {
                group.OnEntityAdded += collect;
            }

            _deactivate = () => {
                group.OnEntityAdded -= collect;
                group.OnEntityRemoved -= collect;
            };
        }

        public IEnumerable<TEntity> collectedEntities => _collected;

        public void ClearCollectedEntities() => _collected.Clear();

        public void Deactivate() => _deactivate();
    }

    public interface IContext<TEntity> where TEntity : Entity {
        ICollector<TEntity> CreateCollector(IMatcher<TEntity> matcher);
        ICollector<TEntity> CreateCollector(TriggerOnEvent<TEntity> trigger);
    }

    public class Context<TEntity> : IContext<TEntity> where TEntity : Entity, new() {
        readonly ContextInfo _contextInfo;
        readonly Stack<IComponent>[] _componentPools;
        readonly List<TEntity> _entities = new List<TEntity>();
        readonly Dictionary<IMatcher<TEntity>, Group<TEntity>> _groups = new Dictionary<IMatcher<TEntity>, Group<TEntity>>();

        /// <summary>
        /// The startCreationIndex and aercFactory arguments are ignored in this stub, and destroyed
        /// entities are never reused. Entitas numbers entities from the start index and recycles
        /// destroyed ones from a pool.
        /// </summary>
        public Context(int totalComponents, int startCreationIndex, ContextInfo contextInfo, Func<Entity, SafeAERC> aercFactory) {
            _contextInfo = contextInfo;
            _componentPools = Enumerable.Range(0, totalComponents).Select(index => new Stack<IComponent>()).ToArray();
        }

        public TEntity CreateEntity() {
            var entity = new TEntity();
            entity.Initialize(_componentPools, OnComponentChanged, destroyed => _entities.Remove((TEntity)destroyed));
            _entities.Add(entity);
            return entity;
        }

        public TEntity[] GetEntities() => _entities.ToArray();

        public IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher) {
            if (!_groups.TryGetValue(matcher, out var group)) {
                group = new Group<TEntity>(matcher);
                _entities.ForEach(entity => group.HandleEntity(entity, -1, false));
                _groups.Add(matcher, group);
            }

            return group;
        }

        public ICollector<TEntity> CreateCollector(IMatcher<TEntity> matcher) => new Collector<TEntity>((Group<TEntity>)GetGroup(matcher), false);

        public ICollector<TEntity> CreateCollector(TriggerOnEvent<TEntity> trigger) => new Collector<TEntity>((Group<TEntity>)GetGroup(trigger.matcher), trigger.onRemoved);

        public override string ToString() => _contextInfo.name;

        void OnComponentChanged(Entity entity, int index, bool replaced) {
            foreach (var group in _groups.Values) {
                group.HandleEntity((TEntity)entity, index, replaced);
            }
        }
    }

    public interface ISystem {
    }

    public interface IInitializeSystem : ISystem {
        void Initialize();
    }

    public interface IExecuteSystem : ISystem {
        void Execute();
    }

    public interface ICleanupSystem : ISystem {
        void Cleanup();
    }

    public interface ITearDownSystem : ISystem {
        void TearDown();
    }

    public interface IReactiveSystem : IExecuteSystem {
        void Deactivate();
    }

    /// <summary>Runs Execute(entities) on what its collector gathered and Filter keeps, then clears the collector.</summary>
    public abstract class ReactiveSystem<TEntity> : IReactiveSystem where TEntity : Entity {
        readonly ICollector<TEntity> _collector;
        readonly List<TEntity> _buffer = new List<TEntity>();

        protected ReactiveSystem(IContext<TEntity> context) {
            _collector = GetTrigger(context);
        }

        protected abstract ICollector<TEntity> GetTrigger(IContext<TEntity> context);

        protected abstract bool Filter(TEntity entity);

        protected abstract void Execute(List<TEntity> entities);

        public void Deactivate() => _collector.Deactivate();

        public void Execute() {
            _buffer.AddRange(_collector.collectedEntities.Where(Filter));
            _collector.ClearCollectedEntities();
            if (_buffer.Count > 0) {
                Execute(_buffer);
                _buffer.Clear();
            }
        }
    }

    public class Systems : IInitializeSystem, IExecuteSystem, ICleanupSystem, ITearDownSystem {
        readonly List<ISystem> _systems = new List<ISystem>();

        public Systems Add(ISystem system) {
            _systems.Add(system);
            return this;
        }

        public void Initialize() => _systems.OfType<IInitializeSystem>().ToList().ForEach(system => system.Initialize());

        public void Execute() => _systems.OfType<IExecuteSystem>().ToList().ForEach(system => system.Execute());

        public void Cleanup() => _systems.OfType<ICleanupSystem>().ToList().ForEach(system => system.Cleanup());

        public void TearDown() => _systems.OfType<ITearDownSystem>().ToList().ForEach(system => system.TearDown());

        public void DeactivateReactiveSystems() => _systems.ForEach(system => {
            (system as IReactiveSystem)?.Deactivate();
            (system as Systems)?.DeactivateReactiveSystems();
        });
    }
}

namespace Entitas.CodeGeneration.Attributes {
    public class ContextAttribute : System.Attribute {
        public ContextAttribute(string name) {
        }
    }
}

namespace Entitas.Unity {
    /// <summary>Holds the namespace that GameController's using line names; nothing calls into it.</summary>
    internal static class EntitasUnityNamespace {
    }
}

/// <summary>A named group of systems, run in the order they were added.</summary>
public class Feature : Entitas.Systems {
    public Feature(string name) {
    }

    public Feature() {
    }
}
