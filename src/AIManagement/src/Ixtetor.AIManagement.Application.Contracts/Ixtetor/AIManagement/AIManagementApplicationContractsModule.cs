/*
 * Module class with no members of its own; it derives from VcpModule and overrides nothing.
 */
using Ixtetor.Vcp.Modularity;

namespace Ixtetor.AIManagement;

public class AIManagementApplicationContractsModule : VcpModule
{
}
