(() => {
    const modal = document.getElementById('WaterConsumptionRecordModal');
    const filter = document.getElementById('WaterConsumptionRecordFilter');

    const load = async () => {
        const result = await (await fetch('/api/water-consumption/records?' + new URLSearchParams(new FormData(filter)))).json();
        const body = document.querySelector('#WaterConsumptionRecordTable tbody');
        body.replaceChildren();
        for (const record of result.items) {
            const row = body.insertRow();
            for (const column of ['clientName', 'recordTime', 'lastNum', 'num', 'value', 'planValue', 'monthSum', 'sumValue']) {
                row.insertCell().textContent = record[column];
            }
            const edit = row.insertCell().appendChild(document.createElement('button'));
            edit.textContent = modal.dataset.edit;
            edit.onclick = () => open('EditModal?id=' + record.id);
        }
    };

    const open = async page => {
        modal.innerHTML = await (await fetch('/WaterConsumption/Records/WaterConsumptionRecord/' + page)).text();
        modal.querySelector('form').onsubmit = async event => {
            event.preventDefault();
            const response = await fetch(event.target.action, { method: 'POST', body: new FormData(event.target) });
            if (response.status !== 204) return alert(modal.dataset.savingFailed);
            modal.close();
            load();
        };
        modal.showModal();
    };

    filter.onchange = load;
    document.getElementById('NewWaterConsumptionRecordButton').onclick = () => open('CreateModal?clientId=' + filter.clientId.value);
    load();
})();
