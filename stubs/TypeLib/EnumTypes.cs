// Stand-in for the host engine's SDK: the enums the plug-ins name. Where the parts use two names
// for one value (CallbackType, Priority), both are members with the same value.
namespace TypeLib.EnumTypes
{
	public enum GraphEnTypes
	{
		Environment,
		XSceneRTManager,
		SEFEditor
	}

	public enum CameraMask
	{
		CameraMask_1 = 1
	}
}

namespace TypeLib.EnumTypes.Talmerel
{
	public enum TalmerelModuleTypes
	{
		Engine, Console, Camera, Scene, Xor, MultiComputing, VDependency, XVEngine,
		Environment, Texture, Transformation, Mesh, ProjectVolume, ShaderAction, MeshUniform,
		FloatVariable, EffectDescription, ShaderEffect, SpecialEffects, Window, SpecialDrawing,
		Shader, ShaderPath, Surface
	}

	public enum CallbackType
	{
		Load,
		PostLoad,
		BeforeDraw,
		Draw,
		FirstEntryAfterCopyFrameBuffer,
		PostRender,
		Unload,
		CallbackType_OnLoad = Load,
		CallbackType_OnEnginePostLoad = PostLoad,
		CallbackType_BeforeDraw = BeforeDraw,
		CallbackType_OnDraw = Draw,
		CallbackType_OnUnload = Unload
	}

	public enum Priority
	{
		Highest,
		Normal,
		PostRendering,
		Priority_PostRendering = PostRendering
	}

	public enum ChannelMask
	{
		InputCapture, Scene, Environment, Camera, Surface, Graphene, Lights, Projections,
		Textures, SpecialEffects, VolumeProject, EffectDescription, Transformations
	}
}
