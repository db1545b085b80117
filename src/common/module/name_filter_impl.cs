/*
 * Nickname filter backed by three word lists: allowed entries, banned substrings, and reserved
 * names. Each list is filled only while it is still null, from text or from files, and loading
 * never replaces a list that is already set. is_valid rejects a name containing any banned word,
 * ignoring case. The two is_allowd methods do whole-string, case-insensitive lookups in the other
 * two lists.
 */
using System.Collections.Generic;
using System.IO;

namespace common.module
{
    public class name_filter_impl : iname_filter
    {
        private static readonly string filter_file_allowedchars = "name_allowedchars.txt";
        private static readonly string filter_file_illegalwords = "name_illegalwords.txt";
        private static readonly string filter_file_smwords = "preoccupancy_nickname.txt";

        private List<string> m_allow_words = null;
        private List<string> m_disallow_words = null;
        private List<string> m_sm_words = null;

        public static string get_filter_file_allowedchars()
        {
            return filter_file_allowedchars;
        }

        public static string get_filter_file_illegalwords()
        {
            return filter_file_illegalwords;
        }

        public static string get_filter_file_smwords()
        {
            return filter_file_smwords;
        }

        /// <summary>
        /// Only lists that are still null are filled, so a second call leaves the earlier contents
        /// in place. Each content string must be non-null, because load_content calls Split on it.
        /// </summary>
        public bool load_from_contets(string allowed_content, string illegal_content, string sm_content)
        {
            if (m_allow_words == null)
            {
                m_allow_words = new List<string>();
                load_content(allowed_content, m_allow_words);
            }

            if (m_disallow_words == null)
            {
                m_disallow_words = new List<string>();
                load_content(illegal_content, m_disallow_words);
            }

            if (m_sm_words == null)
            {
                m_sm_words = new List<string>();
                load_content(sm_content, m_sm_words);
            }
        
            return true;
        }

        public void load_content(string content, List<string> list)
        {
            // Lines may end with CRLF or LF and empty lines are dropped. Unlike the curse filter,
            // entries keep their original case.
            string[] legal_word_array = content.Split(new string[] { "\r\n", "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < legal_word_array.Length; i++)
            {
                list.Add(legal_word_array[i].ToString());
            }
        }

	    public bool load_from_file(string file_path)
	    {
		    if (file_path == null)
			    return false;
                
	        if (m_allow_words == null)
	        {
	            // The file name is appended to file_path by plain concatenation, so file_path must
	            // already end with a path separator.
	            string filter_file_path = file_path + filter_file_allowedchars;
	            m_allow_words = new List<string>();
                load(filter_file_path, m_allow_words);
	        }

	        if (m_disallow_words == null)
	        {
	            string filter_file_path = file_path + filter_file_illegalwords;
	            m_disallow_words = new List<string>();
                load(filter_file_path, m_disallow_words);
	        }

	        if (m_sm_words == null)
	        {
	            string filter_file_path = file_path + filter_file_smwords;
	            m_sm_words = new List<string>();
	            load(filter_file_path, m_sm_words);
	        }

	        return true;
	    }

        public void load(string path, List<string> list)
        {
            System.IO.StreamReader sr = new System.IO.StreamReader(path);
            string content = sr.ReadToEnd();
            string[] legal_word_array = content.Split(new string[] { "\r\n", "\n" }, System.StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < legal_word_array.Length; i++)
            {
                list.Add(legal_word_array[i].ToString());
            }
            sr.Close();
        }

        public bool is_valid(string val)
	    {
		    // m_disallow_words is used directly, so a load must have run before this method is
		    // called.
		    string check_str = val.ToLower();
		    foreach(var item in m_disallow_words)
		    {
			    string current_str = item.ToLower();
			    int curent_len = current_str.Length;
			
			    // check_count is the number of start positions where the banned word fits. For
			    // example, with the name "abcde" and the word "cd", it is 4, and the match at
			    // start 2 makes the method return false. If the word is longer than the name, the
			    // count is zero or less and no position is tried.
			    int check_count = check_str.Length - curent_len + 1;
			    for ( int check_index = 0 ; check_index < check_count ; ++check_index)
			    {
				    int current_index = 0;
				    for ( ; current_index < curent_len ; ++current_index)
				    {
					    char check_char = check_str[check_index + current_index];
					    char current_char = current_str[current_index];
					    if (check_char != current_char)
						    break;
				    }

				    // The inner loop reaches curent_len only when every character matched.
				    if (current_index == curent_len)
					    return false;

			    }
		    }

		    return true;
	    }

        public bool is_allowd_char(string val)
        {
            // An empty or unloaded allow list allows every value.
            if (m_allow_words == null || m_allow_words.Count == 0)
                return true;

            foreach (var item in m_allow_words)
            {
                // The value must equal a whole entry, ignoring case; a substring does not count.
                if (string.Compare(item, val, true) == 0)
                    return true;
            }
            return false;
        }

        public bool is_allowd_sm_char(string val)
        {
            // By contrast, an empty or unloaded reserved list allows nothing.
            if (m_sm_words == null || m_sm_words.Count == 0)
                return false;

            foreach (var item in m_sm_words)
            {
                if (string.Compare(item, val, true) == 0)
                    return true;
            }
            return false;
        }
    }
} //namespace common.module
