#!/bin/sh
# Set-up for the Exchange Online stand-in (stubs/System.Management.Automation) on Linux with Mono.
# It answers the Windows prerequisites that AlteTia checks before it connects (EOPowerShellTester,
# through EOHelper.checkPowershellVersion2) where the checks look under Mono:
#  - HKLM lives in Mono's file registry ($MONO_REGISTRY_PATH, else /etc/mono/registry): the keys of
#    an installed Windows PowerShell 2.0 engine and the machine execution policy that pwsh reports;
#  - Environment.SpecialFolder.System is "" under Mono, so "\wsmsvc.dll" is /wsmsvc.dll under
#    MONO_IOMAP=all: a library whose file version is that of WinRM 2.0 (6.x), built with mcs.
#  - where ALTETIA_SERVICES_ROOT names the service table of the Windows service manager stand-in
#    (stubs/System.ServiceProcess): winrm, stopped, with Basic client authentication off, as on a fresh
#    Windows client.
# Needs write access to these places (run as root). Usage: sh setup-eo-standin.sh
set -e
registry="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/microsoft/powershell"

write_values() {
    mkdir -p "$1"
    printf '<values>\n%s\n</values>\n' "$2" > "$1/values.xml"
}

write_values "$registry/1" '<value name="Install" type="int">1</value>'
write_values "$registry/1/powershellengine" '<value name="PowerShellVersion" type="string">2.0</value>'
write_values "$registry/1/shellids/microsoft.powershell" '<value name="ExecutionPolicy" type="string">Unrestricted</value>'

source=$(mktemp -d)
cat > "$source/wsmsvc.cs" <<'CS'
using System.Reflection;
[assembly: AssemblyTitle("WinRM stand-in for AlteTia's prerequisite check")]
[assembly: AssemblyVersion("6.1.7600.16385")]
[assembly: AssemblyFileVersion("6.1.7600.16385")]
CS
mcs -nologo -target:library -out:/wsmsvc.dll "$source/wsmsvc.cs"
rm -rf "$source"

if [ -n "${ALTETIA_SERVICES_ROOT:-}" ]; then
    mkdir -p "$ALTETIA_SERVICES_ROOT"
    echo Stopped > "$ALTETIA_SERVICES_ROOT/winrm.service"
    printf '%s\n' 'Basic = false' 'Digest = true' 'Kerberos = true' 'Negotiate = true' 'Certificate = true' 'CredSSP = false' > "$ALTETIA_SERVICES_ROOT/winrm.client.auth"
fi
