# Stand-in for the Windows commands `net start|stop <service>` and `winrm get|set winrm/config/client/auth`,
# which AlteTia's WinRM check (PSSessionManager.checkWinRMAuthSettings / setWinRMAuthSettings) runs through
# PowerShell. AlteTiaPwshHost.ps1 loads these functions; they take precedence over programs of those names.
# They work on the service table of the Windows service manager stand-in (stubs/System.ServiceProcess):
# the folder named by ALTETIA_SERVICES_ROOT, one <service name>.service file a service holding its state.
# WinRM's client authentication settings are kept beside it in winrm.client.auth, one "Name = value" a line.

function Get-ServiceTableFile([string]$Name)
{
    if ([string]::IsNullOrEmpty($env:ALTETIA_SERVICES_ROOT)) { return $null }
    $file = Join-Path $env:ALTETIA_SERVICES_ROOT $Name
    if (Test-Path -LiteralPath $file) { return $file }
    return $null
}

function net
{
    param([string]$Verb, [string]$Name)
    $file = Get-ServiceTableFile ($Name.ToLowerInvariant() + '.service')
    if ($null -eq $file)
    {
        Write-Error 'The service name is invalid.'
        return
    }
    $running = (Get-Content -LiteralPath $file -Raw).Trim() -ne 'Stopped'
    switch ($Verb)
    {
        'start'
        {
            if ($running) { Write-Error 'The requested service has already been started.'; return }
            Set-Content -LiteralPath $file -Value 'Running'
            "The $Name service is starting."
            "The $Name service was started successfully."
        }
        'stop'
        {
            if (-not $running) { Write-Error "The $Name service is not started."; return }
            Set-Content -LiteralPath $file -Value 'Stopped'
            "The $Name service is stopping."
            "The $Name service was stopped successfully."
        }
        default { Write-Error 'The syntax of this command is incorrect.' }
    }
}

function winrm
{
    param([string]$Operation, [string]$Resource, [string]$Settings)
    $service = Get-ServiceTableFile 'winrm.service'
    $file = Get-ServiceTableFile 'winrm.client.auth'
    if ($null -eq $service -or $null -eq $file -or (Get-Content -LiteralPath $service -Raw).Trim() -ne 'Running')
    {
        Write-Error 'WSManFault: The client cannot connect to the destination specified in the request. Verify that the service on the destination is running and is accepting requests.'
        return
    }
    if ($Resource -ne 'winrm/config/client/auth' -or ($Operation -ne 'get' -and $Operation -ne 'set'))
    {
        Write-Error "WSManFault: The WS-Management service cannot process the request: $Operation $Resource"
        return
    }
    $auth = [ordered]@{}
    foreach ($line in Get-Content -LiteralPath $file)
    {
        if ($line -match '^\s*(\w+)\s*=\s*(\S+)') { $auth[$Matches[1]] = $Matches[2] }
    }
    if ($Operation -eq 'set')
    {
        foreach ($setting in [regex]::Matches($Settings, '(\w+)\s*=\s*"([^"]*)"'))
        {
            if (-not $auth.Contains($setting.Groups[1].Value))
            {
                Write-Error "WSManFault: The WS-Management service cannot find the setting $($setting.Groups[1].Value)."
                return
            }
            $auth[$setting.Groups[1].Value] = $setting.Groups[2].Value
        }
        Set-Content -LiteralPath $file -Value ($auth.Keys | ForEach-Object { "$_ = $($auth[$_])" })
    }
    'Auth'
    foreach ($key in $auth.Keys) { "    $key = $($auth[$key])" }
}
