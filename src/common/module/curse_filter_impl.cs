/*
 * Profanity filter built on a character trie. Word lists are loaded from text or a file,
 * lowercased and added one character per trie level, with the last node marked as a leaf. is_valid
 * and filtering lowercase the input and call match on every suffix. match walks the trie from the
 * first character and may skip short runs of the characters in m_cheating_char, so punctuation
 * inserted inside a word does not hide it. filtering then overwrites each matched span with
 * asterisks.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace common.module
{
    public class curse_filter_impl : icurse_filter
    {
        /// <summary>
        /// match skips these characters instead of stopping on them.
        /// </summary>
        private static readonly string m_cheating_char = " `~!@#$%^&*()-_=+\\|[{]};:'\",<.>/?1";
	    private static readonly int max_curse_word_len = 256;
	    /// <summary>
	    /// At most 5 skippable characters in a row are allowed inside a match. The sixth
	    /// consecutive one ends the walk.
	    /// </summary>
	    private static readonly int max_punc_chunk_len = 5;
	    private static readonly string filter_file_name = "curse.txt";

	    private curse_char_node m_root_node = new curse_char_node();

        public static string get_filter_file_name()
        {
            return filter_file_name;
        }

        public bool load_from_content(string content)
        {
            if (content == null)
            {
                return false;
            }

            // Lines may end with CRLF or LF. Empty lines are dropped, and each word is lowercased
            // so that it lines up with the lowercased input.
            string[] legal_word_array = content.Split(new string[] { "\r\n", "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < legal_word_array.Length; i++)
            {
                add_curse_word(legal_word_array[i].ToString().ToLower());
            }
            return true;
        }

	    public bool load_from_file(string file_path)
	    {
		    if (file_path == null)
			    return false;

			// The file name is combined onto the folder, so file_path is a directory and the file
			// read is always curse.txt inside it.
			System.IO.StreamReader sr = new System.IO.StreamReader(System.IO.Path.Combine(file_path, filter_file_name));
			string content = sr.ReadToEnd();
			string[] legal_word_array = content.Split(new string[] { "\r\n", "\n" }, System.StringSplitOptions.RemoveEmptyEntries);

			for (int i = 0; i < legal_word_array.Length; i++)
			{
				add_curse_word(legal_word_array[i].ToString().ToLower());
			}

			sr.Close();

		    return true;
	    }

        public bool add_curse_word(string val)
        {
            // Words longer than 256 characters are rejected with false. Both loaders ignore this
            // result, so such lines are silently skipped.
            if (val.Length > max_curse_word_len)
                return false;

            var node = m_root_node;
            for (int i = 0; i < val.Length; ++i)
            {
                node = node.add_child(val[i].ToString());
            }
            // Only the node of the last character is marked. Prefixes of a word therefore do not
            // match unless they were added as words themselves.
            node.leaf_node = true;

            return true;
        }

        public bool is_valid(string val)
	    {
            if (val == null)
                return false;

            string plainStr = val.ToLower();
            for (int i = 0; i < plainStr.Length; ++i)
            {
                // Testing every suffix finds a word at any position. The cost is one trie walk per
                // character of input.
                string checkStr = plainStr.Substring(i, plainStr.Length - i);
                if (match(checkStr) != 0)
                {
                    return false;
                }
            }

            return true;
	    }

        public string filtering(string val)
        {
            if (val == null)
                return null;

            string plainStr = val.ToLower();
            string resultStr = val;
            StringBuilder resultStrBuilder = new StringBuilder(resultStr);

            for (int i = 0; i < plainStr.Length; ++i)
            {
                string checkStr = plainStr.Substring(i, plainStr.Length - i);
                int checkLen = match(checkStr);
                if (0 != checkLen)
                {
                    // Inserting checkLen asterisks at i and then removing the checkLen characters
                    // that follow them replaces positions i to i+checkLen-1 and keeps the length
                    // unchanged. Later values of i therefore still line up with plainStr.
                    // Overlapping matches at later positions are masked too.
                    resultStrBuilder.Insert(i, "*", checkLen);
                    resultStrBuilder.Remove(i + checkLen, checkLen);
                }
            }
            resultStr = resultStrBuilder.ToString();
            return resultStr;
        }

        public int match(string val)
        {
            if (val == null)
                return 0;

            if (m_root_node == null)
                return 0;

            // maxLen is the length of the longest word ending seen so far, with skipped characters
            // counted. For example, with the word "ab" and the input "a.b", 'a' is found, '.' is
            // skipped, and 'b' is a leaf at i=2, so the result is 3.
            var root = m_root_node;
            int maxLen = 0;
            int skipCount = 0;
            for (int i = 0; i < val.Length; ++i)
            {
                var node = root.find_child(val[i].ToString());
                if (node != null)
                {
                    if (node.leaf_node)
                        maxLen = i + 1;

                    skipCount = 0;
                    root = node;
                }
                else if (is_punctutation(val[i].ToString()))
                {
                    skipCount++;
                    // A skippable character at position 0 ends the walk, so a match never starts
                    // with punctuation.
                    if (i == 0 || skipCount > max_punc_chunk_len)
                    {
                        break;
                    }
                }
                else break;
            }
            return maxLen;
        }

        public bool is_punctutation(string val)
        {
            return !(m_cheating_char.IndexOf(val) == -1);
        }
    }

    /// <summary>
    /// Each trie node is a dictionary from a one-character string to its child node. leaf_node
    /// marks that a word ends at this node.
    /// </summary>
    public class curse_char_node : Dictionary<string, curse_char_node>
    {
	    private bool m_is_leaf_node = false;
		public bool leaf_node
		{
	        get { return m_is_leaf_node; }
	        set { m_is_leaf_node = value; }
	    }

		public curse_char_node find_child(string val)
		{
			if (ContainsKey(val) == false)
				return null;

			curse_char_node ret = null;
			if (TryGetValue(val, out ret) == false)
				return null;
			
			return ret;
		}

        public curse_char_node add_child(string val)
        {
            val.ToLower();
            if (this.ContainsKey(val) == false)
            {
                var child_node = new curse_char_node();
                this.Add(val, child_node);
                return child_node;
            }

            curse_char_node ret = null;

            if (this.TryGetValue(val, out ret) == false)
                return null;

            return ret;
        }
    }
} //namespace common.module
