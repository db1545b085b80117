/*
 * Holds a character item and converts it to and from dto.char_item, where the three enum fields
 * travel as plain ints. The copy constructor, export and import each assign the same eight
 * members.
 */
namespace common.dto.game
{
    /// <summary>
    /// 캐릭터 아이템 정보가 담기는 클래스.
    /// </summary>
    public class char_item
    {
        public long id_instance { get; set; }
        public int id_db { get; set; }
        public GDE_ItemGrade grade { get; set; }
        public string char_only { get; set; }
        public GDE_ItemSkillType item_skill_type { get; set; }
        public GDE_ItemSkillConditionType item_skill_condition_type { get; set; }
        public int param { get; set; }
        public int prob { get; set; }
        public char_item() {}

        public char_item(char_item value)
        {
            id_instance = value.id_instance;
            id_db = value.id_db;
            grade = value.grade;
            // char_only shares the source's string reference; strings are immutable, so later
            // edits to either object cannot affect the other.
            char_only = value.char_only;
            item_skill_type = value.item_skill_type;
            item_skill_condition_type = value.item_skill_condition_type;
            param = value.param;
            prob = value.prob;
        }

        public dto.char_item export_to_protocol()
        {
            var value = new dto.char_item();
            value.id_instance = id_instance;
            value.id_db = id_db;
            // Enums go out as their underlying int and import casts them back, so a round trip
            // keeps the same members.
            value.grade = (int)grade;
            value.char_only = char_only;
            value.item_skill_type = (int)item_skill_type;
            value.item_skill_condition_type = (int)item_skill_condition_type;
            value.param = param;
            value.prob = prob;
            return value;
        }

        public char_item(dto.char_item from)
        {
            import_from_protocol(from);
        }

        public void import_from_protocol(dto.char_item from)
        {
            id_instance = from.id_instance;
            id_db = from.id_db;
            // Casting an int to an enum does not check that it is a defined member, so an unknown
            // number is kept as an undeclared enum value.
            grade = (GDE_ItemGrade)from.grade;
            char_only = from.char_only;
            item_skill_type = (GDE_ItemSkillType)from.item_skill_type;
            item_skill_condition_type = (GDE_ItemSkillConditionType)from.item_skill_condition_type;
            param = from.param;
            prob = from.prob;
        }
    }
}
