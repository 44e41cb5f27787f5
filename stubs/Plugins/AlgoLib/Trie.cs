// Stand-in for AlgoLib's Trie<T>: a map from string keys to values that also lists every entry
// whose key starts with a given prefix.
using System;
using System.Collections.Generic;

namespace AlgoLib
{
    public class Trie<T>
    {
        private class Node
        {
            public readonly SortedDictionary<char, Node> Children = new SortedDictionary<char, Node>();
            public bool HasValue;
            public T Value;
        }

        private Node m_root = new Node();
        private int m_count;

        public int Count
        {
            get { return m_count; }
        }

        public T this[string key]
        {
            get
            {
                Node node = Find(key);
                if (node == null || !node.HasValue)
                    throw new KeyNotFoundException("The key \"" + key + "\" is not in the trie.");
                return node.Value;
            }
        }

        public void Add(string key, T value)
        {
            Node node = m_root;
            foreach (char c in key)
            {
                Node child;
                if (!node.Children.TryGetValue(c, out child))
                {
                    child = new Node();
                    node.Children.Add(c, child);
                }
                node = child;
            }
            if (node.HasValue)
                throw new ArgumentException("The key \"" + key + "\" is already in the trie.");
            node.HasValue = true;
            node.Value = value;
            m_count++;
        }

        public bool ContainsKey(string key)
        {
            Node node = Find(key);
            return node != null && node.HasValue;
        }

        public void Clear()
        {
            m_root = new Node();
            m_count = 0;
        }

        // The entries whose key starts with prefix (the key equal to it included), in ordinal key order.
        public IEnumerable<KeyValuePair<string, T>> GetByPrefix(string prefix)
        {
            List<KeyValuePair<string, T>> result = new List<KeyValuePair<string, T>>();
            Node node = Find(prefix);
            if (node != null)
                Collect(node, prefix, result);
            return result;
        }

        private Node Find(string key)
        {
            Node node = m_root;
            foreach (char c in key)
            {
                if (!node.Children.TryGetValue(c, out node))
                    return null;
            }
            return node;
        }

        private static void Collect(Node node, string key, List<KeyValuePair<string, T>> result)
        {
            if (node.HasValue)
                result.Add(new KeyValuePair<string, T>(key, node.Value));
            foreach (KeyValuePair<char, Node> child in node.Children)
                Collect(child.Value, key + child.Key, result);
        }
    }
}
