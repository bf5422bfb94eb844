/*
 * Extension methods search a TreeNodeCollection with a predicate, either at the given level only
 * or through every descendant. Find returns the first match or null, and FindAll returns all
 * matches as an array. The two-argument and Recursive overloads only fix the recursive flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Valvotor.Windows.Forms {
  public static class TreeNodeUtilities {


    public static TreeNode Find(this TreeNodeCollection nodes, Predicate<TreeNode> match, bool recursive) {
      if (nodes == null) throw new ArgumentNullException("nodes");
      if (match == null) throw new ArgumentNullException("match");
      // Every node at this level is tested before any subtree, so a matching direct node wins over
      // a deeper match under an earlier sibling.
      foreach (TreeNode node in nodes) {
        if (match(node)) return node;
      }
      if (recursive) {
        // Subtrees are searched one child at a time, and the first non-null result stops the
        // search.
        foreach (TreeNode node in nodes) {
          TreeNode found = Find(node.Nodes, match, recursive);
          if (found != null)
            return found;
        }
      }

      return null;
    }

    public static TreeNode Find(this TreeNodeCollection nodes, Predicate<TreeNode> match) {
      return Find(nodes, match, false);
    }

    public static TreeNode FindRecursive(this TreeNodeCollection nodes, Predicate<TreeNode> match) {
      return Find(nodes, match, true);
    }

    public static TreeNode[] FindAll(this TreeNodeCollection nodes, Predicate<TreeNode> match, bool recursive) {
      if (nodes == null) throw new ArgumentNullException("nodes");
      if (match == null) throw new ArgumentNullException("match");

      List<TreeNode> result = new List<TreeNode>();

      foreach (TreeNode node in nodes) {
        if (match(node)) {
          result.Add(node);
        }
      }

      if (recursive) {
        // Matches come back level first: for roots A and B, with A's child C, all matching, the
        // result is A, B, C.
        foreach (TreeNode node in nodes) {
          result.AddRange(FindAll(node.Nodes, match, recursive));
        }
      }

      // An empty array, not null, is returned when nothing matches.
      return result.ToArray();
    }

    public static TreeNode[] FindAll(this TreeNodeCollection nodes, Predicate<TreeNode> match) {
      return FindAll(nodes, match, false);
    }

    public static TreeNode[] FindAllRecursive(this TreeNodeCollection nodes, Predicate<TreeNode> match) {
      return FindAll(nodes, match, true);
    }
  }
}
