#if UNITY_EDITOR
#define USE_ASSEMBLY
#endif
