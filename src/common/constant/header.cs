namespace common.constant
{
	public abstract class header
	{
		//body_size라는 글자는 header_size와 혼동이 있을 수 있으니 total_size라는 플레이스 홀더를 선언해둠
		public static readonly int body_size = 2;   //header의 body_size를 지칭하고 있지만, 실제로는 id_size + body(packet)
		public static readonly int id_size = 2;
		/// <summary>
		/// Static initializers run in textual order, giving 2 + 2 = 4. Moving this line above the
		/// other two would read them as 0.
		/// </summary>
		public static readonly int total_size = body_size + id_size;
	}

	public class etc
	{
		/// <summary>
		/// The byte type caps this at 255.
		/// </summary>
		public static readonly byte max_level = 60;
		public static readonly int item_upgrade_material_count = 3;
		public static readonly int item_max_count = 200;
		public static readonly int gacha_inner_type_count = 4;
		public static readonly int office_slot_start_num = 1;
		public static readonly int office_slot_end_num = 5;
	}
}
