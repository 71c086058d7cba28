// Stand-in for the VoxelBusters native plugin: MenuScript names its namespace and uses nothing in it.
namespace VoxelBusters.AndroidNatives
{
}
